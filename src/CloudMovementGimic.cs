/*
 * Swings two clouds back and forth, each direction scheduling the other 20 seconds later; Start
 * begins nothing, so one of the two methods must be called first.
 */
using UnityEngine;

public class CloudMovementGimic : MonoBehaviour {

	public GameObject cloud_1;
	public GameObject cloud_2;

	
	void Start () 
	{
	
	}
	
	public void PlayReverseMovement()
	{
		cloud_1.GetComponent<TweenPosition>().PlayReverse();
		cloud_2.GetComponent<TweenPosition>().PlayReverse();		
		Invoke("PlayForwardMovement", 20f);
	}
	
	public void PlayForwardMovement()
	{
		cloud_1.GetComponent<TweenPosition>().PlayForward();
		cloud_2.GetComponent<TweenPosition>().PlayForward();		
		Invoke("PlayReverseMovement", 20f);
	}

}
