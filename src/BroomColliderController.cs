/*
 * Runs a four-step sweeping task. Each leaf the broom's trigger touches is tweened away in order,
 * which unlocks the next leaf's collider and moves the pointer to it. The first leaf also plays
 * the bin cover's opening tween. Once all four are gone, the hand pointer's texture is hidden; a
 * second later the broom's parent scales and the bin cover tween runs back. activeIndicator must
 * hold the first leaf's pointer before any trigger.
 */
using UnityEngine;

public class BroomColliderController : MonoBehaviour {
	
	public GameObject handIndicator;
	public GameObject binCover;
	
	/// <summary>
	/// Each flag marks a leaf already handled, so touching it again does nothing.
	/// </summary>
	private bool isLeave_1_Gone= false;
	private bool isLeave_2_Gone= false;
	private bool isLeave_3_Gone= false;
	private bool isLeave_4_Gone= false;	
	/// <summary>
	/// Makes the finishing step run once even though triggers keep arriving.
	/// </summary>
	private bool stopOnTriggerEnter = false;
	private bool isBinCoverRemoved= false;
	
	/// <summary>
	/// Pointer child of the leaf currently expected; it is hidden when that leaf is cleared.
	/// </summary>
	public GameObject activeIndicator;
	
	void Start () {
		
	}
	
	
	void OnTriggerEnter(Collider other) {
		
		Debug.Log("Item is "+other.name);
		
		if(other.tag=="leave_1"&&isLeave_1_Gone==false)
		{
			isLeave_1_Gone=true;
			activeIndicator.SetActive(false);
			activeIndicator = null;
			other.gameObject.GetComponent<TweenPosition>().PlayForward();
			other.gameObject.GetComponent<TweenScale>().PlayForward();
			
			if(isBinCoverRemoved==false)
			{
				isBinCoverRemoved=true;
				binCover.GetComponent<TweenPosition>().PlayForward();	
			}		
			
			// Only the leaf after the one just cleared becomes touchable. FindGameObjectWithTag
			// returns one active object with that tag, and its first child is taken as the
			// pointer.
			GameObject.FindGameObjectWithTag("leave_2").GetComponent<BoxCollider>().enabled=true;
			
			activeIndicator = GameObject.FindGameObjectWithTag("leave_2").transform.GetChild(0).gameObject;
			
			Singleton<SoundManager>.Instance.PlayGarbageThrowingSound();
			
		}else if(other.tag=="leave_2"&&isLeave_2_Gone==false)
		{
			isLeave_2_Gone=true;
			activeIndicator.SetActive(false);
			activeIndicator = null;			
			other.gameObject.GetComponent<TweenPosition>().PlayForward();
			other.gameObject.GetComponent<TweenScale>().PlayForward();
			
			if(isBinCoverRemoved==false)
			{
				isBinCoverRemoved=true;				
				binCover.GetComponent<TweenPosition>().enabled=true;	
			}			
			
			GameObject.FindGameObjectWithTag("leave_3").GetComponent<BoxCollider>().enabled=true;
			
			activeIndicator = GameObject.FindGameObjectWithTag("leave_3").transform.GetChild(0).gameObject;	
			Singleton<SoundManager>.Instance.PlayGarbageThrowingSound();
			
		}else if(other.tag=="leave_3"&&isLeave_3_Gone==false)
		{
			isLeave_3_Gone=true;
			activeIndicator.SetActive(false);
			activeIndicator = null;			
			other.gameObject.GetComponent<TweenPosition>().PlayForward();
			other.gameObject.GetComponent<TweenScale>().PlayForward();
			
			if(isBinCoverRemoved==false)
			{
				isBinCoverRemoved=true;				
				binCover.GetComponent<TweenPosition>().enabled=true;	
			}			
			
			GameObject.FindGameObjectWithTag("leave_4").GetComponent<BoxCollider>().enabled=true;
			
			activeIndicator = GameObject.FindGameObjectWithTag("leave_4").transform.GetChild(0).gameObject;	
			Singleton<SoundManager>.Instance.PlayGarbageThrowingSound();
			
		}else if(other.tag=="leave_4"&&isLeave_4_Gone==false)
		{
			isLeave_4_Gone=true;
			activeIndicator.SetActive(false);
			activeIndicator = null;						
			other.gameObject.GetComponent<TweenPosition>().PlayForward();
			other.gameObject.GetComponent<TweenScale>().PlayForward();
			
			if(isBinCoverRemoved==false)
			{
				isBinCoverRemoved=true;				
				binCover.GetComponent<TweenPosition>().enabled=true;	
			}			
			
			// After the last leaf there is no next target, so the pointer stays on that leaf's own
			// child, which was just hidden.
			activeIndicator =  other.gameObject.transform.GetChild(0).gameObject;									
			Singleton<SoundManager>.Instance.PlayGarbageThrowingSound();
			
		}
		
		// This is checked on every trigger, but stopOnTriggerEnter lets the finish run only the
		// first time all four flags are set.
		if(isLeave_1_Gone==true&&isLeave_2_Gone==true&&isLeave_3_Gone==true&&isLeave_4_Gone==true&&stopOnTriggerEnter==false)
		{
			handIndicator.GetComponent<UITexture>().enabled = false;
			stopOnTriggerEnter=true;
			Invoke("PlayReverseTween",1f);	
		}
		
		
		
	}
	
	public void PlayReverseTween()
	{
		gameObject.transform.parent.gameObject.GetComponent<TweenScale>().PlayForward();
		binCover.GetComponent<TweenPosition>().PlayReverse();
	} 
	
	public void HideIndicator()
	{
		handIndicator.SetActive(false);
	}
	
	public void ActivateIndicator()
	{
		handIndicator.SetActive(true);
	}
	
	/// <summary>
	/// Re-shows the current pointer.
	/// </summary>
	public void UpdateIndicator()
	{
		activeIndicator.SetActive(true);
	}
	
}
