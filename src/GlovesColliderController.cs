/*
 * Runs a four-step cleanup with the gloves. Trash pieces touched by the trigger in order are
 * tweened away, and each clear enables the next piece's collider and moves the pointer to it. The
 * first piece also plays the bin cover's forward tween. When all four are gone, the hand pointer
 * texture is switched off; after one second the gloves' parent scales and the cover tween plays
 * back. activeIndicator must already point at the first piece's pointer.
 */
using UnityEngine;

public class GlovesColliderController : MonoBehaviour {
	
	public GameObject handIndicator;
	public GameObject binCover;
	
	/// <summary>
	/// Set once per piece, so a repeat touch is ignored.
	/// </summary>
	private bool isTrash_1_Gone= false;
	private bool isTrash_2_Gone= false;
	private bool isTrash_3_Gone= false;
	private bool isTrash_4_Gone= false;	
	
	/// <summary>
	/// Guards the finishing step so it is scheduled a single time.
	/// </summary>
	private bool stopOnTriggerEnter = false;
	private bool isBinCoverRemoved= false;

	/// <summary>
	/// Pointer for the piece expected next; this first-child object is hidden once that piece is
	/// cleared.
	/// </summary>
	public GameObject activeIndicator;

	void Start () {
		
	}
	
	void OnTriggerEnter(Collider other) {
		
		Debug.Log("Item is "+other.name);
		
		if(other.tag=="trash_1"&&isTrash_1_Gone==false)
		{
			isTrash_1_Gone=true;
			activeIndicator.SetActive(false);
			activeIndicator = null;					
			other.gameObject.GetComponent<TweenPosition>().PlayForward();
			other.gameObject.GetComponent<TweenScale>().PlayForward();
			
			if(isBinCoverRemoved==false)
			{
				isBinCoverRemoved=true;
				binCover.GetComponent<TweenPosition>().PlayForward();	
			}		
			
			// Enabling only the next tagged piece's collider keeps the order 1 to 4.
			// FindGameObjectWithTag returns one active object with the tag, and its first child
			// serves as the pointer.
			GameObject.FindGameObjectWithTag("trash_2").GetComponent<BoxCollider>().enabled=true;
			
			activeIndicator = GameObject.FindGameObjectWithTag("trash_2").transform.GetChild(0).gameObject;
			
			Singleton<SoundManager>.Instance.PlayGarbageThrowingSound();
			
		}else if(other.tag=="trash_2"&&isTrash_2_Gone==false)
		{
			isTrash_2_Gone=true;
			activeIndicator.SetActive(false);
			activeIndicator = null;						
			other.gameObject.GetComponent<TweenPosition>().PlayForward();
			other.gameObject.GetComponent<TweenScale>().PlayForward();
			
			if(isBinCoverRemoved==false)
			{
				isBinCoverRemoved=true;				
				binCover.GetComponent<TweenPosition>().enabled=true;	
			}			
			
			GameObject.FindGameObjectWithTag("trash_3").GetComponent<BoxCollider>().enabled=true;
			
			
			activeIndicator = GameObject.FindGameObjectWithTag("trash_3").transform.GetChild(0).gameObject;			
			Singleton<SoundManager>.Instance.PlayGarbageThrowingSound();
			
		}else if(other.tag=="trash_3"&&isTrash_3_Gone==false)
		{
			isTrash_3_Gone=true;
			activeIndicator.SetActive(false);
			activeIndicator = null;						  
			other.gameObject.GetComponent<TweenPosition>().PlayForward();
			other.gameObject.GetComponent<TweenScale>().PlayForward();
			
			if(isBinCoverRemoved==false)
			{
				isBinCoverRemoved=true;				
				binCover.GetComponent<TweenPosition>().enabled=true;	
			}			
			
			GameObject.FindGameObjectWithTag("trash_4").GetComponent<BoxCollider>().enabled=true;
			
			activeIndicator = GameObject.FindGameObjectWithTag("trash_4").transform.GetChild(0).gameObject;			
			Singleton<SoundManager>.Instance.PlayGarbageThrowingSound();
			
		}else if(other.tag=="trash_4"&&isTrash_4_Gone==false)
		{
			isTrash_4_Gone=true;
			activeIndicator.SetActive(false);
			activeIndicator = null;			
			other.gameObject.GetComponent<TweenPosition>().PlayForward();
			other.gameObject.GetComponent<TweenScale>().PlayForward();
			
			if(isBinCoverRemoved==false)
			{
				isBinCoverRemoved=true;				
				binCover.GetComponent<TweenPosition>().enabled=true;	
			}			
			
			// For the last piece no next target exists, so the pointer reference stays on this
			// piece's own hidden child.
			activeIndicator =  other.gameObject.transform.GetChild(0).gameObject;						
			Singleton<SoundManager>.Instance.PlayGarbageThrowingSound();
			
		}
		
		// Runs after every touch. The first time all four flags are set, it hides the pointer
		// texture and schedules PlayReverseTween by name in one second.
		if(isTrash_1_Gone==true&&isTrash_2_Gone==true&&isTrash_3_Gone==true&&isTrash_4_Gone==true&&stopOnTriggerEnter==false)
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
	/// Re-shows whichever pointer is current.
	/// </summary>
	public void UpdateIndicator()
	{
		activeIndicator.SetActive(true);
	} 
	
}
