using UnityEngine;

/// <summary>
/// Rating popup. No and Later shrink it and pop it one second later. Yes only opens the build's
/// store page, when its ID is set, and leaves the popup open.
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
#if UNITY_IPHONE
		if(!string.IsNullOrEmpty(IOSBundleID))
		{
			Application.OpenURL("itms-apps://itunes.apple.com/app/id" + IOSBundleID);
		}
#elif UNITY_WP8
		if(!string.IsNullOrEmpty(WP8AppID))
		{
			Application.OpenURL("zune:navigate?appid=" + WP8AppID);
		}
#else
		if(!string.IsNullOrEmpty(AndroidBundleID))
		{
			Application.OpenURL("market://details?id=" + AndroidBundleID);
		}
#endif
	}

	public void OnNoButtonClicked()
	{
		gameObject.GetComponent<TweenScale>().PlayReverse();
		// The menu is popped one second after the reverse scale tween starts, once for both buttons.
		CancelInvoke();
		Invoke("PopFeedback", 1f);
		Singleton<SoundManager>.Instance.PlayButtonClickSound();
	}

	public void OnLaterButtonClicked()
	{
		gameObject.GetComponent<TweenScale>().PlayReverse();
		CancelInvoke();
		Invoke("PopFeedback", 1f);
		Singleton<SoundManager>.Instance.PlayButtonClickSound();
	}

	public void PopFeedback()
	{
		Singleton<MenuManager>.Instance.PopMenu();
	}
}
