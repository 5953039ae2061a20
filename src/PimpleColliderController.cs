/*
 * Shrinks each of seven tagged colliders the first time this trigger touches it, then runs a
 * one-time finish once all seven are done. OnTriggerEnter matches the tag, sets that tag's flag,
 * plays its TweenScale forward and a sound; the finish hides the indicator texture, schedules
 * PlayReverseTween after one second and plays voices.
 */
using UnityEngine;

public class PimpleColliderController : MonoBehaviour
{
	public GameObject handIndicator;

	/// <summary>
	/// One flag per tag, set once and never reset here, so a repeated touch on the same pimple is
	/// ignored.
	/// </summary>
	private bool isPimple_1_Gone,isPimple_2_Gone,isPimple_3_Gone,isPimple_4_Gone,isPimple_5_Gone,isPimple_6_Gone,isPimple_7_Gone;
	/// <summary>
	/// Latches the finish so later trigger entries don't repeat it.
	/// </summary>
	private bool stopOnTriggerEnter;


	// Use this for initialization
	void Start ()
	{
	
	}

	void OnTriggerEnter(Collider other)
	{
		Debug.Log("Item is " + other.name);
		if(other.tag=="pimple_1" && !isPimple_1_Gone)
		{
			isPimple_1_Gone=true;
			other.gameObject.GetComponent<TweenScale>().PlayForward();
			Singleton<SoundManager>.Instance.PlayPimpleSuckerSound();
		}
			else if(other.tag=="pimple_2" && !isPimple_2_Gone)
		{
			isPimple_2_Gone=true;
			other.gameObject.GetComponent<TweenScale>().PlayForward();
			Singleton<SoundManager>.Instance.PlayPimpleSuckerSound();
		}
		else if(other.tag=="pimple_3" && !isPimple_3_Gone)
		{
			isPimple_3_Gone=true;
			other.gameObject.GetComponent<TweenScale>().PlayForward();
			Singleton<SoundManager>.Instance.PlayPimpleSuckerSound();
		}
		else if(other.tag=="pimple_4" && !isPimple_4_Gone)
		{
			isPimple_4_Gone=true;
			other.gameObject.GetComponent<TweenScale>().PlayForward();
			Singleton<SoundManager>.Instance.PlayPimpleSuckerSound();
		}
		else if(other.tag=="pimple_5" && !isPimple_5_Gone)
		{
			isPimple_5_Gone=true;
			other.gameObject.GetComponent<TweenScale>().PlayForward();
			Singleton<SoundManager>.Instance.PlayPimpleSuckerSound();
		}
		else if(other.tag=="pimple_6" && !isPimple_6_Gone)
		{
			isPimple_6_Gone=true;
			other.gameObject.GetComponent<TweenScale>().PlayForward();
			Singleton<SoundManager>.Instance.PlayPimpleSuckerSound();
		}
		else if(other.tag=="pimple_7" && !isPimple_7_Gone)
		{
			isPimple_7_Gone=true;
			other.gameObject.GetComponent<TweenScale>().PlayForward();
			Singleton<SoundManager>.Instance.PlayPimpleSuckerSound();
		}

		// Evaluated on every entry, but passes only after all seven distinct tags have been
		// handled.
		if (isPimple_1_Gone && isPimple_2_Gone && isPimple_3_Gone && isPimple_4_Gone && isPimple_5_Gone && isPimple_6_Gone && isPimple_7_Gone && !stopOnTriggerEnter)
		{
			// Disables only the UITexture component and leaves the object active, unlike
			// HideIndicator.
			handIndicator.GetComponent<UITexture>().enabled=false;
			stopOnTriggerEnter=true;
			
			// Invoke looks the method up by its name string, so renaming PlayReverseTween breaks
			// this call.
			Invoke("PlayReverseTween",1f);
			Singleton<GameManager>.Instance.PlayRandomVoices();
		}
		
	}
	
	public void PlayReverseTween ()
	{
		// Plays the parent's TweenScale forward, so this object needs a parent that has a
		// TweenScale.
		transform.parent.gameObject.GetComponent<TweenScale>().PlayForward();
	}

	public void HideIndicator ()
	{
		handIndicator.SetActive(false);
	}

	public void ActivateIndicator ()
	{
		handIndicator.SetActive(true);
	}
}
