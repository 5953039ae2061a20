/*
 * Fills a sunblock mask and progress bar while a tagged collider is touched, then ends the step.
 * Each contact with sun_block_mask adds 0.05 to the parent panel's alpha and to counter, and
 * counter sets the bar's height. Once alpha reaches 1, the bar is set full and its grandparent
 * slides back. After 0.1 seconds, the parent scales and the bar's grandparent is hidden.
 */
using UnityEngine;

public class SunblockColliderController : MonoBehaviour {

	public GameObject handIndicator;
	public GameObject pbFill, drop;
	bool stopOnTriggerEnter;
	float counter;
	// Use this for initialization
	void Start () {
		
	}
	// Fire when touch the specific gameobject
	void OnTriggerEnter(Collider other)
	{
		Debug.Log("Item is " + other.name);
		if(other.tag == "sun_block_mask")
		{
			// The drop shows on the first mask contact, even after the step has ended.
			if(!drop.activeInHierarchy)
				drop.SetActive(true);
			// From alpha 0 it takes about twenty contacts of 0.05 to reach 1.
			if(other.transform.parent.gameObject.GetComponent<UIPanel>().alpha >= 0 && !stopOnTriggerEnter)
			{
				other.transform.parent.GetComponent<UIPanel>().alpha += 0.05f;
				Singleton<SoundManager>.Instance.PlaySunCreamSound();
				counter+= 0.05f;
				pbFill.transform.localScale = new Vector3(1,counter,1);
				
				if(other.transform.parent.gameObject.GetComponent<UIPanel>().alpha >= 1 && !stopOnTriggerEnter)
				{
					stopOnTriggerEnter = true;
					pbFill.transform.localScale = new Vector3(1,1,1);
					pbFill.transform.parent.transform.parent.gameObject.GetComponent<TweenPosition>().PlayReverse();
					handIndicator.GetComponent<UITexture>().enabled = false;
					Invoke("PlayReverseTween", 0.1f);
				}
			}
		}
	}
	public void PlayReverseTween()
	{
		gameObject.transform.parent.GetComponent<TweenScale>().PlayForward();
		pbFill.transform.parent.transform.parent.gameObject.SetActive(false);
	}
	public void HideIndicator()
	{
		handIndicator.SetActive(false);
	}
	
	public void ActivateIndicator()
	{
		handIndicator.SetActive(true);
	}
}
