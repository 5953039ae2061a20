/*
 * Keeps a running score plus the best score and star count per level in two dictionaries,
 * reporting whether each posted value is a new best.
 */
using UnityEngine;
using System.Collections.Generic;

public class NuttyPlayer : MonoBehaviour {

	
	public int score;
	public int stars;
	public int maxStars = 25;
	
	public Dictionary<string,int> levelScores = new Dictionary<string, int>();
	public Dictionary<string,int> levelStars = new Dictionary<string, int>();
	
	
	public bool PostLevelScore(string levelName,int stat)
	{
		
		
		// The total grows on every post, even when the level best doesn't change.
		score+=stat;
		
		return CheckLevelStats(levelScores,levelName,stat);
	}
	
	public bool PostLevelStars(string levelName,int stat)
	{
		return CheckLevelStats(levelStars,levelName,stat);
	}
	
	
	public int GetLevelScore(string levelName, int stat)
	{
		return GetHighLevelStats(levelScores,levelName,stat);
	}
	
	
	public int GetLevelStars(string levelName,int stat)
	{
		return GetHighLevelStats(levelStars,levelName,stat);
	}
	
	
	
	/// <summary>
	/// A level never posted reads as 0.
	/// </summary>
	private int GetHighLevelStats(Dictionary<string, int> dictionary, string levelName, int stat)
	{
		if(!dictionary.ContainsKey(levelName))
		{
			return 0;
			
		}
		return dictionary[levelName];
	}
	
	/// <summary>
	/// Stores stat if the level is new or stat beats the stored value, and returns true in that
	/// case. Example: with 120 stored, posting 150 keeps 150 and returns true, while posting 120 or
	/// 100 leaves it unchanged and returns false.
	/// </summary>
	private bool CheckLevelStats(Dictionary<string, int> dictionary, string levelName, int stat)
	{
		if(!dictionary.ContainsKey(levelName))
		{
			dictionary.Add(levelName,stat);
			return true;
		}
		
		
		int highestStat = dictionary[levelName];
		
		Debug.Log("Last Score "+highestStat+" | Current Score: "+stat);
		
		if(highestStat < stat)
		{
			//erase existing level score
			dictionary.Remove(levelName);
			//add new highest score
			dictionary.Add(levelName,stat);		
			return true;		
		}
		return false;
		
		
	}
	
	
		
	
}
