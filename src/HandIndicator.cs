using UnityEngine;

/// <summary>
/// Bounces the indicator by swapping reverse and forward position tweens every half second. Each
/// callback re-invokes the other.
/// </summary>
public class HandIndicator : MonoBehaviour {

	public GameObject handIndicator;
	// Use this for initialization
	void Start () {
		Invoke("PlayReverseTween", 0.5f);
	}

	public void PlayReverseTween()
	{
		handIndicator.GetComponent<TweenPosition>().PlayReverse();
		Invoke("PlayForwardTween", 0.5f);
	}

	public void PlayForwardTween()
	{
		handIndicator.GetComponent<TweenPosition>().PlayForward();
		Invoke("PlayReverseTween", 0.5f);
	}
	// Update is called once per frame
	void Update () {
		if(!gameObject.activeInHierarchy)
		{
			CancelInvoke();
		}
	}
}
