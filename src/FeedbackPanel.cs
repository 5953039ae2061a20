using UnityEngine;

/// <summary>
/// Rating popup. No and Later shrink it and pop it one second later. Yes only opens the store page
/// and leaves the popup open.
/// </summary>
public class FeedbackPanel : BaseMenu {

	public string AndroidBundleID;
	public string IOSBundleID;
	public string WP8AppID;
	// Use this for initialization
	void Start () {

	}

	public void OnYesButtonClicked()
	{
		Singleton<SoundManager>.Instance.PlayButtonClickSound();
		if(AndroidBundleID != null)
		{
			Application.OpenURL("market://details?id=" + AndroidBundleID);
		}
	}

	public void OnNoButtonClicked()
	{
		gameObject.GetComponent<TweenScale>().PlayReverse();
		// The menu is popped one second after the reverse scale tween starts.
		Invoke("PopFeedback", 1f);
		Singleton<SoundManager>.Instance.PlayButtonClickSound();
	}

	public void OnLaterButtonClicked()
	{
		gameObject.GetComponent<TweenScale>().PlayReverse();
		Invoke("PopFeedback", 1f);
		Singleton<SoundManager>.Instance.PlayButtonClickSound();
	}

	public void PopFeedback()
	{
		Singleton<MenuManager>.Instance.PopMenu();
	}
}
