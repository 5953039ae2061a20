/*
 * Main menu that logs its screen view, opens the map or feedback menu, and pushes the quit popup
 * on Escape.
 */
using UnityEngine;

public class MainMenuPanel : BaseMenu {

	void Start()
	{
		UniversalAnalytics.LogScreenView("Main Menu Screen");
	}

	void Update()
	{
		// Escape is checked every frame and isn't gated by isPopupEnabled, so each press pushes
		// another Quit menu.
		if(Input.GetKeyDown(KeyCode.Escape))
		{
			Singleton<SoundManager>.Instance.PlayButtonClickSound();
			Singleton<GameManager>.Instance.isQuitPopupActive = true;
			Singleton<MenuManager>.Instance.PushMenu(GameManager.GameState.Quit);
		}
	}

	public void OnPlayButtonClicked()
	{
		// Menu buttons do nothing while GameManager's quit flag is set.
		if(isPopupEnabled())return;
		UniversalAnalytics.LogEvent(Constants.GA_CATEGORY_TYPE_GAMEPLAY, Constants.GA_ACTION_TYPE_BUTTON, "Play Button", 1);
		Singleton<SoundManager>.Instance.PlayButtonClickSound();
		Singleton<MenuManager>.Instance.PushMenu(GameManager.GameState.MapPanel);
	}

	public void OnDailyBonusButtonClicked()
	{

	}

	public void OnFeedbackButtonClicked()
	{
		if(isPopupEnabled())return;
		UniversalAnalytics.LogEvent(Constants.GA_CATEGORY_TYPE_GAMEPLAY, Constants.GA_ACTION_TYPE_BUTTON, "Feedback Button", 1);
		Singleton<SoundManager>.Instance.PlayButtonClickSound();
		Singleton<MenuManager>.Instance.PushMenu(GameManager.GameState.Feedback);
	}

	public void OnStoreButtonClicked()
	{

	}

	public void OnMoreFunButtonClicked()
	{

	}

	public void OnPrivacyPolicyButtonClicked()
	{

	}

	public bool isPopupEnabled()
	{
		if(Singleton<GameManager>.Instance.isQuitPopupActive)
			return true;
		return false;
	}
}
