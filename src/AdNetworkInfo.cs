/*
 * Serializable record of one ad placement: the game state it shows at, its network, ad type and
 * priority, plus runtime ready and load-failure flags.
 */
using UnityEngine;

[System.Serializable]
public class AdNetworkInfo 
{
	public eGameStates showThisAdAt;
	public eAdsNetworkType adNetworkType;
	public eAdsType adType;
	public int adPriority;
	private bool adReady;
	private bool adFailedToLoad;
	
	public bool AdReady
	{
		get
		{
			return adReady;
		}
		set
		{
			adReady = value;
		}
	}
	
	public bool AdFailedToLoad
	{
		get
		{
			return adFailedToLoad;
		}
		set
		{
			adFailedToLoad = value;
		}
	}
}
