/*
 * Map screen that sends each area button to its own pushed menu, goes back to the main menu, and
 * asks for an interstitial ad one second after it starts. Each area button pushes its game state,
 * plays the shimmer sound and logs an analytics event. DestroyHand removes the hand indicator once
 * it is no longer needed.
 */
using UnityEngine;

public class MapSelectionPanel : BaseMenu {

	public GameObject flavorPouringParticle;
	public GameObject handIndicator;
	float INTERVAL = 5f;
	
	// Use this for initialization
	void Start () {
		UniversalAnalytics.LogScreenView("Map Selection Screen");
		// The one-second delay runs from Start, and the name string must match AdsDelayCallback.
		Invoke("AdsDelayCallback", 1f);
		Singleton<GameManager>.Instance.PlayRandomVoices();
	}

	public void OnBackButtonPressed()
	{
		Singleton<SoundManager>.Instance.PlayButtonClickSound();
		UniversalAnalytics.LogEvent(Constants.GA_CATEGORY_TYPE_GAMEPLAY, Constants.GA_ACTION_TYPE_BUTTON, "Map Selection Screen - Back Button", 1);
		Singleton<MenuManager>.Instance.PopMenuToState(GameManager.GameState.MainMenuPanel);
	}

	/// <summary>
	/// Only plays a sound and logs the event; no menu changes here.
	/// </summary>
	public void OnNextButtonPressed()
	{
		Singleton<SoundManager>.Instance.PlayButtonClickSound();
		UniversalAnalytics.LogEvent(Constants.GA_CATEGORY_TYPE_GAMEPLAY, Constants.GA_ACTION_TYPE_BUTTON, "Map Selection Screen - Next Button", 1);
	}

	public void OnSpaButtonPressed()
	{
		Singleton<MenuManager>.Instance.PushMenu(GameManager.GameState.SpaPanel);
		Singleton<SoundManager>.Instance.PlayShimmerSound();
		UniversalAnalytics.LogEvent(Constants.GA_CATEGORY_TYPE_GAMEPLAY, Constants.GA_ACTION_TYPE_BUTTON, "Map Selection Screen - Spa Button", 1);
	}

	public void OnDressupButtonPressed()
	{
		Singleton<MenuManager>.Instance.PushMenu(GameManager.GameState.DressupPanel);
		Singleton<SoundManager>.Instance.PlayShimmerSound();
		UniversalAnalytics.LogEvent(Constants.GA_CATEGORY_TYPE_GAMEPLAY, Constants.GA_ACTION_TYPE_BUTTON, "Map Selection Screen - Dressup Button", 1);
	}

	public void OnPoolPartyButtonPressed()
	{
		Singleton<MenuManager>.Instance.PushMenu(GameManager.GameState.PoolPartyPanel);
		Singleton<SoundManager>.Instance.PlayShimmerSound();
		UniversalAnalytics.LogEvent(Constants.GA_CATEGORY_TYPE_GAMEPLAY, Constants.GA_ACTION_TYPE_BUTTON, "Map Selection Screen - Pool Party Button", 1);
	}

	public void OnPoolCareButtonPressed()
	{
		Singleton<MenuManager>.Instance.PushMenu(GameManager.GameState.PoolCleanupPanel);
		Singleton<SoundManager>.Instance.PlayShimmerSound();
		UniversalAnalytics.LogEvent(Constants.GA_CATEGORY_TYPE_GAMEPLAY, Constants.GA_ACTION_TYPE_BUTTON, "Map Selection Screen - Pool Cleanup Button", 1);
	}
	
	#region AdsHandling
	public void AdsDelayCallback()
	{
		AdsManager.ShowGameStateAd(eGameStates.MAINMENU);
		UniversalAnalytics.LogEvent(Constants.GA_CATEGORY_TYPE_MONETIZATION, Constants.GA_ACTION_TYPE_AD_SHOWCALL, "Map Selection Screen - Interstitial", 1);
	}
	#endregion

	public void DestroyHand()
	{
		// SetActive(false) makes activeSelf false at once, and the destroyed object compares equal
		// to null afterwards, so later calls skip both steps.
		if(handIndicator != null && handIndicator.activeSelf)
		{
			handIndicator.SetActive(false);
			Destroy(handIndicator);
		}
	}
}
