/*
 * Covers start-up and the menu screens: catalogue loading, a single GameManager, the main menu
 * with its feedback and quit popups, the map and its areas, state changes on popping, pausing and
 * sound clips. Most checks tap named buttons, step the clock, then look for live panels through
 * Live or for recorded screen, hit, sound, ad and url events. A destroyed panel is detected by
 * comparing a held reference to null.
 */
using System.Collections.Generic;
using UnityEngine;
using Xunit;

public class MenuTests : GameTest
{
	[Fact]
	public void StartLoadsTheCatalogueAndShowsTheMainMenu()
	{
		GameManager game = GameManager.Instance;
		// After the first frame each clothing list holds six items and the first recipe's first
		// fruit is fruit_8.
		Assert.Equal(6, game.dressList.Length);
		Assert.Equal(6, game.bagList.Length);
		Assert.Equal(6, game.shoeList.Length);
		Assert.Equal(6, game.necklaceList.Length);
		Assert.Equal("fruit_8_grid", game.shakeItemList[0].GetFruit_1());
		Assert.True(Live<MainMenuPanel>() != null);
		Assert.Contains("screen: Main Menu Screen", Host.events);
		AudioSource audio = SoundManager.Instance.GetComponent<AudioSource>();
		Assert.True(audio.isPlaying);
		Assert.Equal("gameBGSound", audio.clip.name);

		// A second GameManager with the same tag is destroyed after its first frame, and the first
		// one stays the instance.
		GameObject second = new GameObject("GameManager");
		second.tag = "GameManager";
		second.AddComponent<GameManager>();
		Host.Step();
		Assert.True(second == null);
		Assert.True(game != null);
		Assert.Same(game, GameManager.Instance);
	}

	[Fact]
	public void FeedbackOpensOverTheMainMenuAndPlayUnderItHidesBoth()
	{
		// Feedback opens over the main menu, and Play then replaces both with the map.
		Tap("Feedback");
		Assert.True(Live<FeedbackPanel>() != null);
		Assert.True(Live<MainMenuPanel>() != null);
		Tap("Play");
		Assert.Contains("hit: Gameplay / Button / Play Button / 1", Host.events);
		Assert.Contains("sound: buttonClick", Host.events);
		Assert.True(Live<MapSelectionPanel>() != null);
		Assert.True(Live<MainMenuPanel>() == null);
		Assert.True(Live<FeedbackPanel>() == null);
		Tap("Back");
		Assert.True(Live<MainMenuPanel>() != null);
	}

	[Fact]
	public void BackKeyOpensTheQuitPopupAndItsFlagBlocksPlayAndFeedback()
	{
		// While the quit flag is set, Play and Feedback record no event at all and open nothing.
		Host.Press(KeyCode.Escape);
		Host.Step();
		Assert.True(GameManager.Instance.isQuitPopupActive);
		Assert.True(Live<QuitPanel>() != null);
		int events = Host.events.Count;
		Tap("Play");
		Tap("Feedback");
		Assert.Equal(events, Host.events.Count);
		Assert.True(Live<MapSelectionPanel>() == null);
		Assert.True(Live<FeedbackPanel>() == null);
	}

	[Fact]
	public void QuitPopupYesQuitsAndNoReturnsToAWorkingMainMenu()
	{
		Host.Press(KeyCode.Escape);
		Host.Step();
		Assert.True(Live<MainMenuPanel>() != null);
		// Quit is recorded but the popup stays live, so No can still be tapped.
		Tap("Yes");
		Assert.Contains("quit: application", Host.events);
		QuitPanel quit = Live<QuitPanel>();
		// No destroys the popup and clears the flag together between 0.9 s and 1 s, after which
		// Play works again.
		Tap("No");
		Host.Run(0.9f);
		Assert.True(quit != null);
		Assert.True(GameManager.Instance.isQuitPopupActive);
		Host.Run(0.1f);
		Assert.True(quit == null);
		Assert.False(GameManager.Instance.isQuitPopupActive);
		Tap("Play");
		Assert.True(Live<MapSelectionPanel>() != null);
	}

	[Fact]
	public void FeedbackYesOpensTheStorePageAndNoOrLaterCloseIt()
	{
		Tap("Feedback");
		Tap("Yes");
		// Yes opens a market URL built from the bundle id and keeps the panel; with an empty id a
		// second Yes opens nothing.
		Assert.Contains("url: market://details?id=com.example.game", Host.events);
		Assert.True(Live<FeedbackPanel>() != null);
		Live<FeedbackPanel>().AndroidBundleID = "";
		Tap("Yes");
		Assert.Equal(1, Count("url: "));
		// No and Later each close the panel within a second and bring back the main menu, and
		// Feedback is reopened for the next pass.
		foreach(string button in new string[] { "No", "Later" })
		{
			FeedbackPanel feedback = Live<FeedbackPanel>();
			Tap(button);
			Host.Run(1f);
			Assert.True(feedback == null);
			Assert.True(Live<MainMenuPanel>() != null);
			Tap("Feedback");
		}
	}

	[Fact]
	public void MapSpeaksRequestsAnAdAndPushesEachArea()
	{
		Tap("Play");
		MapSelectionPanel map = Live<MapSelectionPanel>();
		Assert.Contains("screen: Map Selection Screen", Host.events);
		// The map plays one voice clip on opening and requests an interstitial between 0.9 s and 1
		// s later, passing MAINMENU and logging a monetization hit.
		Assert.Equal(1, Count("sound: voice"));
		Host.Run(0.9f);
		Assert.Equal(0, Count("ad: "));
		Host.Run(0.1f);
		Assert.Contains("ad: interstitial requested for MAINMENU", Host.events);
		Assert.Contains("hit: Monetization / Ad Show Call / Map Selection Screen - Interstitial / 1", Host.events);

		string[] areas = { "Spa", "Dressup", "PoolParty", "PoolCare" };
		System.Type[] panels = { typeof(SpaPanel), typeof(DressupPanel), typeof(PoolPartyPanel), typeof(PoolCleanupPanel) };
		// Each area opens its panel, and Back returns to the same map instance, with four shimmer
		// sounds for the four areas.
		for(int i = 0; i < areas.Length; i++)
		{
			Tap(areas[i]);
			Assert.True(Object.FindObjectOfType(panels[i]) != null);
			Tap("Back");
		}
		Assert.Equal(4, Count("sound: shimmer"));
		Assert.True(Live<MapSelectionPanel>() == map);

		Tap("Next");
		Assert.Contains("hit: Gameplay / Button / Map Selection Screen - Next Button / 1", Host.events);
		GameObject hand = map.handIndicator;
		// Tapping the hand destroys it, and a later DestroyHand call with the hand gone must not
		// throw.
		Tap("Hand");
		Assert.True(hand == null);
		map.DestroyHand();
		Tap("Back");
		Assert.True(map == null);
		Assert.True(Live<MainMenuPanel>() != null);
	}

	[Fact]
	public void PopMenuToStatePopsEveryScreenAboveIt()
	{
		List<GameManager.GameState> states = new List<GameManager.GameState>();
		GameManager.Instance.GameStateChanged += state => states.Add(state);
		Tap("Play");
		MapSelectionPanel map = Live<MapSelectionPanel>();
		Tap("Spa");
		SpaPanel spa = Live<SpaPanel>();
		MenuManager.Instance.PopMenuToState(GameManager.GameState.MainMenuPanel);
		Host.Step();
		Assert.True(map == null && spa == null);
		Assert.True(Live<MainMenuPanel>() != null);
		// Popping to the main menu raises one change for the target state, not one for each screen
		// removed.
		Assert.Equal(new[] { GameManager.GameState.MapPanel, GameManager.GameState.SpaPanel, GameManager.GameState.MainMenuPanel }, states);
	}

	[Fact]
	public void PauseHoldsDelayedStepsUntilUnpaused()
	{
		Tap("Play");
		// While paused, the map's one-second ad delay does not complete even over 2 s; one second
		// after unpausing, the ad is requested.
		GameManager.Instance.PauseGame();
		Assert.True(GameManager.Instance.isPaused);
		Host.Run(2f);
		Assert.Equal(0, Count("ad: "));
		GameManager.Instance.UnPauseGame();
		Assert.False(GameManager.Instance.isPaused);
		Host.Run(1f);
		Assert.Equal(1, Count("ad: "));
	}

	[Fact]
	public void SoundPlaysEachClipAtItsVolumeAndMutes()
	{
		SoundManager sound = SoundManager.Instance;
		AudioSource audio = sound.GetComponent<AudioSource>();
		// Each public Play method other than the background track and the mute ones must record
		// exactly one sound; Invoke passes no arguments, so each such method has to take none.
		foreach(System.Reflection.MethodInfo play in typeof(SoundManager).GetMethods())
		{
			if(play.Name.StartsWith("Play") && play.Name != "PlayBackgroundSound" && !play.Name.Contains("Mute"))
			{
				int sounds = Count("sound: ");
				play.Invoke(sound, null);
				Assert.Equal(sounds + 1, Count("sound: "));
			}
		}
		// The stub appends the volume only when it is not 1, so these clips play at 0.5, 0.15 and
		// 0.15.
		Assert.Contains("sound: brushRub at 0.5", Host.events);
		Assert.Contains("sound: sunCream at 0.15", Host.events);
		Assert.Contains("sound: waxApplying at 0.15", Host.events);
		Assert.True(audio.loop);

		// Mute and unmute set the source's mute flag and isSound to opposite values.
		sound.PlayMuteSound();
		Assert.True(audio.mute);
		Assert.False(sound.isSound);
		sound.PlayUnMuteSound();
		Assert.False(audio.mute);
		Assert.True(sound.isSound);

		// Rebuilds the game with isSound cleared before the first frame, so the background track
		// starts muted.
		Host.Reset();
		Scene.Build();
		SoundManager.Instance.isSound = false;
		Host.Step();
		Assert.True(SoundManager.Instance.GetComponent<AudioSource>().mute);
		Assert.Contains("music: gameBGSound (muted)", Host.events);
	}
}
