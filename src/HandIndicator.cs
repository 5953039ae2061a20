using UnityEngine;

/// <summary>
/// Bounces the indicator while it is shown by swapping reverse and forward position tweens every half
/// second. Each callback re-invokes the other.
/// </summary>
public class HandIndicator : MonoBehaviour {

	public GameObject handIndicator;
	// Starts the bounce each time the indicator is shown.
	void OnEnable () {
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
	// Stops the bounce while the indicator is hidden.
	void OnDisable () {
		if(!gameObject.activeInHierarchy)
		{
			CancelInvoke();
		}
	}
}
