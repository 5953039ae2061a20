/*
 * Tracks nine tagged dirt objects as this collider touches them and finishes the cleanup step once
 * all are gone. The first contact with each tag from dirt_1 to dirt_9 marks it gone, plays that
 * object's position and scale tweens and a throwing sound. When all nine flags are set, the hand
 * indicator's texture is hidden. One second later the parent's scale tween plays.
 */
using UnityEngine;

public class PoolNetColliderController : MonoBehaviour {

	public GameObject handIndicator;
	/// <summary>
	/// One flag per dirt tag, set once and never cleared here, so each dirt piece reacts only to
	/// its first contact.
	/// </summary>
	bool isDirt_1_Gone, isDirt_2_Gone, isDirt_3_Gone, isDirt_4_Gone, isDirt_5_Gone, isDirt_6_Gone, isDirt_7_Gone, isDirt_8_Gone, isDirt_9_Gone;
	/// <summary>
	/// Set when the finish runs, so contacts after all dirt is gone don't repeat it.
	/// </summary>
	bool stopOnTriggerEnter;
	// Use this for initialization
	void Start () {
	
	}
	// Fire when touch the specific gameobject
	void OnTriggerEnter(Collider other)
	{
		Debug.Log("Item is " + other.name);
		// The else-if chain handles at most one tag per trigger. A tag already marked gone falls
		// through to the completion check.
		if(other.tag == "dirt_1" && !isDirt_1_Gone)
		{
			isDirt_1_Gone = true;
			other.gameObject.GetComponent<TweenPosition>().PlayForward();
			other.gameObject.GetComponent<TweenScale>().PlayForward();
			Singleton<SoundManager>.Instance.PlayGarbageThrowingSound();
		}
		else if(other.tag == "dirt_2" && !isDirt_2_Gone)
		{
			isDirt_2_Gone = true;
			other.gameObject.GetComponent<TweenPosition>().PlayForward();
			other.gameObject.GetComponent<TweenScale>().PlayForward();
			Singleton<SoundManager>.Instance.PlayGarbageThrowingSound();
		}
		else if(other.tag == "dirt_3" && !isDirt_3_Gone)
		{
			isDirt_3_Gone = true;
			other.gameObject.GetComponent<TweenPosition>().PlayForward();
			other.gameObject.GetComponent<TweenScale>().PlayForward();
			Singleton<SoundManager>.Instance.PlayGarbageThrowingSound();
		}
		else if(other.tag == "dirt_4" && !isDirt_4_Gone)
		{
			isDirt_4_Gone = true;
			other.gameObject.GetComponent<TweenPosition>().PlayForward();
			other.gameObject.GetComponent<TweenScale>().PlayForward();
			Singleton<SoundManager>.Instance.PlayGarbageThrowingSound();
		}
		else if(other.tag == "dirt_5" && !isDirt_5_Gone)
		{
			isDirt_5_Gone = true;
			other.gameObject.GetComponent<TweenPosition>().PlayForward();
			other.gameObject.GetComponent<TweenScale>().PlayForward();
			Singleton<SoundManager>.Instance.PlayGarbageThrowingSound();
		}
		else if(other.tag == "dirt_6" && !isDirt_6_Gone)
		{
			isDirt_6_Gone = true;
			other.gameObject.GetComponent<TweenPosition>().PlayForward();
			other.gameObject.GetComponent<TweenScale>().PlayForward();
			Singleton<SoundManager>.Instance.PlayGarbageThrowingSound();
		}
		else if(other.tag == "dirt_7" && !isDirt_7_Gone)
		{
			isDirt_7_Gone = true;
			other.gameObject.GetComponent<TweenPosition>().PlayForward();
			other.gameObject.GetComponent<TweenScale>().PlayForward();
			Singleton<SoundManager>.Instance.PlayGarbageThrowingSound();
		}
		else if(other.tag == "dirt_8" && !isDirt_8_Gone)
		{
			isDirt_8_Gone = true;
			other.gameObject.GetComponent<TweenPosition>().PlayForward();
			other.gameObject.GetComponent<TweenScale>().PlayForward();
			Singleton<SoundManager>.Instance.PlayGarbageThrowingSound();
		}
		else if(other.tag == "dirt_9" && !isDirt_9_Gone)
		{
			isDirt_9_Gone = true;
			other.gameObject.GetComponent<TweenScale>().PlayForward();
			other.gameObject.GetComponent<TweenPosition>().PlayForward();
			Singleton<SoundManager>.Instance.PlayGarbageThrowingSound();
		}

		// Checked on every trigger, including ones that hit no dirt, so the finish fires on the
		// contact that clears the ninth piece.
		if(isDirt_1_Gone && isDirt_2_Gone && isDirt_3_Gone && isDirt_4_Gone
		   && isDirt_5_Gone && isDirt_6_Gone && isDirt_7_Gone && isDirt_8_Gone && isDirt_9_Gone && !stopOnTriggerEnter)
		{
			// Disables only the texture, leaving the indicator object active.
			handIndicator.GetComponent<UITexture>().enabled = false;
			stopOnTriggerEnter = true;
			Invoke("PlayReverseTween", 1.0f);
			Singleton<GameManager>.Instance.PlayRandomVoices();
		}
	}

	public void PlayReverseTween()
	{
		// Plays the parent object's TweenScale forward.
		gameObject.transform.parent.gameObject.GetComponent<TweenScale>().PlayForward();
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
