/*
 * Keeps one game manager that lasts across scene loads. It loads the item catalogs from
 * DataProvider, exposes a game-state change event, pauses and resumes through Time.timeScale, and
 * plays a random praise voice. Awake keeps the object alive unless another GameManager-tagged
 * object exists, fills the five catalog arrays, and subscribes an empty handler to the state event
 * that ChangeGameStateTo raises.
 */
using UnityEngine;
using System;

public class GameManager : Singleton<GameManager>
{
	#region Global data
	public Dress[] dressList;
	public Bag[] bagList;
	public Shoe[] shoeList;
	public Necklace[] necklaceList;
	public ShakeItems[] shakeItemList;
	public bool isPopupActive;
	public bool isQuitPopupActive;
	#endregion


	#region Game States
	public enum GameState
	{
		MainMenuPanel,
		MapPanel,
		DressupPanel,
		SpaPanel,
		PoolPartyPanel,
		PoolCleanupPanel,
		Achivement,
		Store,
		Feedback,
		Settings,
		Quit,
	}

	public delegate void OnGameStateChange(GameState g);
	public event OnGameStateChange GameStateChanged;

	private void HandleGameStateChanged(GameState g)
	{

	}

	public GameState initialState;

	public void ChangeGameStateTo(GameState g)
	{
		// The event is invoked without a null check, so a call made before any handler has
		// subscribed throws NullReferenceException. Awake subscribes one handler to Instance's
		// event.
		GameStateChanged (g);
	}
	#endregion

	public NuttyPlayer player;
	public bool isPaused;

	#region Pause-UnPause
	public void PauseGame()
	{
		isPaused = true;
		// A timeScale of 0 makes Time.deltaTime zero and halts physics and scaled animation, while
		// Update still runs. UnPauseGame restores normal speed by setting it back to 1.
		Time.timeScale = 0;
	}
	
	public void UnPauseGame()
	{
		isPaused = false;
		Time.timeScale = 1;
	}
	#endregion


	public NavigationManager navigationManager = new NavigationManager ();
	public SoundManager soundManager;

	void Awake()
	{

		// A count above one means another tagged object already exists besides this one, so this
		// object is destroyed instead of being kept across scene loads.
		if(GameObject.FindGameObjectsWithTag("GameManager").Length > 1)
		{
			Destroy(gameObject);
		}
		else
		{
			DontDestroyOnLoad(gameObject);
		}

		dressList=DataProvider.GetDressData ();
		bagList=DataProvider.GetBagData ();
		shoeList=DataProvider.GetShoeData ();
		necklaceList=DataProvider.GetNecklaceData ();
		shakeItemList=DataProvider.GetShakeItemsData ();

		Instance.GameStateChanged+=HandleGameStateChanged;
	}

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	public  void OnDestroy()
	{
		if(GameObject.FindGameObjectsWithTag("GameManager").Length<1)
		{
			applicationIsQuitting=true;
		}
	}

	public void PlayRandomVoices()
	{
		// The int overload of Random.Range excludes its upper bound, so this gives 1 to 8, one
		// value for each voice case below.
		int random=UnityEngine.Random.Range(1,9);

		switch (random)
		{
			case 1:	
				Singleton<SoundManager>.Instance.PlayVoiceGreatSound();
				break;
			case 2:
				Singleton<SoundManager>.Instance.PlayVoiceNiceSound();
				break;
			case 3:
				Singleton<SoundManager>.Instance.PlayVoiceWellDoneSound();
				break;
			case 4:
				Singleton<SoundManager>.Instance.PlayVoiceYouMadeItSound();
				break;
			case 5:
				Singleton<SoundManager>.Instance.PlayVoiceWowSound();
				break;
			case 6:
				Singleton<SoundManager>.Instance.PlayVoiceCute();
				break;
			case 7:
				Singleton<SoundManager>.Instance.PlayVoiceHmmmm();
				break;
			case 8:
				Singleton<SoundManager>.Instance.PlayVoiceBeautiful();
				break;
			default:
				Singleton<SoundManager>.Instance.PlayVoiceYouMadeItSound();
				break;
		}
	}
}
