/*
 * Fills a wax mask and progress bar with each wax_cream contact, then ends the step once counter
 * passes full. The bar's grandparent slides away, and 0.1 seconds later the parent scales.
 */
using UnityEngine;

/// <summary>
/// Each wax contact adds FILL_PER_CONTACT (0.1) to both the mask alpha and the bar height.
/// </summary>
public class WaxColliderController : MonoBehaviour {

	public GameObject handIndicator;
	public GameObject pbFill;
	public GameObject maskPanel;
	bool stopOnTriggerEnter;
	float counter;
	float FILL_PER_CONTACT = 0.1f;
	// Use this for initialization
	void Start () {
		
	}
	// Fire when touch the specific gameobject
	void OnTriggerEnter(Collider other)
	{
		Debug.Log("Item is " + other.name);
		if(other.tag == "wax_cream")
		{
			// maskPanel alpha and counter both grow here, but the end test uses counter alone.
			if(maskPanel.GetComponent<UIPanel>().alpha >= 0 && !stopOnTriggerEnter)
			{
				maskPanel.GetComponent<UIPanel>().alpha += FILL_PER_CONTACT;
				Singleton<SoundManager>.Instance.PlayWaxApplySound();
				counter+= FILL_PER_CONTACT;
				Debug.Log("Counter is " + counter);
				pbFill.transform.localScale = new Vector3(1,counter,1);
				
				// The 1.01 threshold needs eleven contacts from zero. After ten, counter is about
				// 1.0; the eleventh makes it about 1.1, so the bar overshoots once before being
				// reset to 1.
				if(counter > 1.01f && !stopOnTriggerEnter)
				{
					stopOnTriggerEnter = true;
					Debug.Log("-------------------------------");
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
		gameObject.transform.parent.gameObject.GetComponent<TweenScale>().PlayForward();
		// Hides the bar's grandparent, the same object whose position tween was reversed.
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
