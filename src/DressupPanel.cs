/*
 * Lets the player pick a clothing category, refill a grid of item thumbnails for it, and put the
 * tapped item on the character. A category button hides the grid with a reversed position tween.
 * After GRID_APPEARANCE_DELAY, that category's OnPopulate method loads thumbnails from
 * GameManager's lists into the grid children and tweens the grid back in. gridCategorySelected is
 * the shared state: each button sets it, and OnGridButtonClicked reads it to choose which
 * character layer gets the in-game texture. Each pick also flashes the particle for one second.
 */
using UnityEngine;

public class DressupPanel : BaseMenu {

	/// <summary>
	/// The grid categories OnGridButtonClicked switches on.
	/// </summary>
	private const int DRESS = 1;
	private const int BAG = 2;
	private const int SHOE = 3;
	private const int NECKLACE = 4;

	/// <summary>
	/// Set by the category buttons and defaulted to DRESS in Start, so grid taps before any
	/// category choice change the dress layer.
	/// </summary>
	private int gridCategorySelected;

	/// <summary>
	/// Each flag is set when its button starts the hide-and-refill cycle and cleared by the
	/// matching OnPopulate call, so repeated taps during the delay are ignored. Flags of different
	/// categories don't block each other.
	/// </summary>
	private bool isDressButtonClicked, isBagButtonClicked, isShoeButtonClicked, isNecklaceButtonClicked;

	public GameObject dressOnCharacter, bagOnCharacter, shoeOnCharacter, necklaceOnCharacter;
	public UIGrid grid;
	public GameObject character;
	public GameObject doneButton;
	public GameObject particle;
	/// <summary>
	/// Seconds between starting the grid's reverse tween and refilling it.
	/// </summary>
	private float GRID_APPEARANCE_DELAY = 0.75f;
	// Use this for initialization
	void Start () {
		UniversalAnalytics.LogScreenView("Dressup Screen");
		gridCategorySelected = DRESS;
	}

	public void OnBackButtonPressed()
	{
		Singleton<MenuManager>.Instance.PopMenuToState(GameManager.GameState.MapPanel);
		Singleton<SoundManager>.Instance.PlayButtonClickSound();
		UniversalAnalytics.LogEvent(Constants.GA_CATEGORY_TYPE_GAMEPLAY, Constants.GA_ACTION_TYPE_BUTTON, "Dressup Screen - Back Button", 1);
	}

	public void OnNextButtonPressed()
	{
		// Slides the grid to a local y of -1000 over half a second, keeping its x.
		TweenPosition.Begin(grid.gameObject, 0.5f, new Vector3(grid.transform.localPosition.x, -1000f, 0f));
		Singleton<SoundManager>.Instance.PlayButtonClickSound();
	}

	public void OnDressButtonClicked()
	{
		if(!isDressButtonClicked)
		{
			isDressButtonClicked = true;
			gridCategorySelected = DRESS;
			grid.GetComponent<TweenPosition>().PlayReverse();
			// Invoke finds OnPopulateDress by this name string, so renaming that method means
			// updating the string too.
			Invoke("OnPopulateDress", GRID_APPEARANCE_DELAY);
			Singleton<SoundManager>.Instance.PlayButtonClickSound();
			UniversalAnalytics.LogEvent(Constants.GA_CATEGORY_TYPE_GAMEPLAY, Constants.GA_ACTION_TYPE_BUTTON, "Dress Button Clicked ", 1);
		}
	}

	public void OnBagButtonClicked()
	{
		if(!isBagButtonClicked)
		{
			isBagButtonClicked = true;
			gridCategorySelected = BAG;
			grid.GetComponent<TweenPosition>().PlayReverse();
			Invoke("OnPopulateBag", GRID_APPEARANCE_DELAY);
			Singleton<SoundManager>.Instance.PlayButtonClickSound();
			UniversalAnalytics.LogEvent(Constants.GA_CATEGORY_TYPE_GAMEPLAY, Constants.GA_ACTION_TYPE_BUTTON, "Bag Button Clicked ", 1);
		}
	}

	public void OnShoeButtonClicked()
	{
		if(!isShoeButtonClicked)
		{
			isShoeButtonClicked = true;
			gridCategorySelected = SHOE;
			grid.GetComponent<TweenPosition>().PlayReverse();
			Invoke("OnPopulateShoe", GRID_APPEARANCE_DELAY);
			Singleton<SoundManager>.Instance.PlayButtonClickSound();
			UniversalAnalytics.LogEvent(Constants.GA_CATEGORY_TYPE_GAMEPLAY, Constants.GA_ACTION_TYPE_BUTTON, "Shoe Button Clicked ", 1);
		}
	}

	public void OnNecklaceButtonClicked()
	{	
		if(!isNecklaceButtonClicked)
		{
			isNecklaceButtonClicked = true;
			gridCategorySelected = NECKLACE;
			grid.GetComponent<TweenPosition>().PlayReverse();
			Invoke("OnPopulateNecklace", GRID_APPEARANCE_DELAY);
			Singleton<SoundManager>.Instance.PlayButtonClickSound();
			UniversalAnalytics.LogEvent(Constants.GA_CATEGORY_TYPE_GAMEPLAY, Constants.GA_ACTION_TYPE_BUTTON, "Necklace Button Clicked ", 1);
		}
	}

	public void OnPopulateDress()
	{
		// Slot i of the grid shows item i of dressList, so the grid needs at least as many
		// children as the list has entries or the array index throws. Extra children keep their
		// old texture.
		for(int i=0 ; i<Singleton<GameManager>.Instance.dressList.Length ; i++)
		{
			// The path is the category folder plus the item's grid image name. Resources.Load
			// returns null for a missing asset, which leaves that slot without a texture.
			grid.GetChildList().ToArray()[i].GetComponent<UITexture>().mainTexture = Resources.Load ("GridItemsDressup/Dress/" +Singleton<GameManager>.Instance.dressList[i].getGridImages()) as Texture;
			grid.GetChildList().ToArray()[i].GetComponent<UITexture>().MakePixelPerfect();
		}
		grid.GetComponent<TweenPosition>().PlayForward();
		// Cleared only after the grid is refilled, so the dress button works again from here.
		isDressButtonClicked = false;
		Singleton<SoundManager>.Instance.PlayShimmerSound();
	}
	
	public void OnPopulateBag()
	{
		for(int i=0 ; i<Singleton<GameManager>.Instance.bagList.Length ; i++)
		{
			grid.GetChildList().ToArray()[i].GetComponent<UITexture>().mainTexture = Resources.Load ("GridItemsDressup/Bag/" +Singleton<GameManager>.Instance.bagList[i].getGridImages()) as Texture;
			grid.GetChildList().ToArray()[i].GetComponent<UITexture>().MakePixelPerfect();
		}
		grid.GetComponent<TweenPosition>().PlayForward();
		Singleton<SoundManager>.Instance.PlayShimmerSound();
		isBagButtonClicked = false;
	}

	public void OnPopulateShoe()
	{
		for(int i=0 ; i<Singleton<GameManager>.Instance.shoeList.Length ; i++)
		{
			grid.GetChildList().ToArray()[i].GetComponent<UITexture>().mainTexture = Resources.Load ("GridItemsDressup/Shoe/" +Singleton<GameManager>.Instance.shoeList[i].getGridImages()) as Texture;
			grid.GetChildList().ToArray()[i].GetComponent<UITexture>().MakePixelPerfect();
		}
		grid.GetComponent<TweenPosition>().PlayForward();
		isShoeButtonClicked = false;
		Singleton<SoundManager>.Instance.PlayShimmerSound();
	}

	public void OnPopulateNecklace()
	{
		for(int i=0 ; i<Singleton<GameManager>.Instance.necklaceList.Length ; i++)
		{
			grid.GetChildList().ToArray()[i].GetComponent<UITexture>().mainTexture = Resources.Load ("GridItemsDressup/Necklace/" +Singleton<GameManager>.Instance.necklaceList[i].getGridImages()) as Texture;
			grid.GetChildList().ToArray()[i].GetComponent<UITexture>().MakePixelPerfect();
		}
		grid.GetComponent<TweenPosition>().PlayForward();
		isNecklaceButtonClicked = false;
		Singleton<SoundManager>.Instance.PlayShimmerSound();
	}

	public void OnGridButtonClicked(GameObject itemClicked)
	{
		// Drops the last five characters of the tapped thumbnail's texture name, so each in-game
		// texture must share the thumbnail's name minus those characters; for "abcdefgh" the
		// lookup key is "abc". A name shorter than five characters makes Substring throw.
		string item = itemClicked.GetComponent<UITexture>().mainTexture.name.Substring(0,itemClicked.GetComponent<UITexture>().mainTexture.name.Length - 5);
		// Uses the last category chosen, even if that category's grid refill is still pending.
		switch(gridCategorySelected)
		{
		case DRESS:
			dressOnCharacter.GetComponent<UITexture>().mainTexture = Resources.Load("InGameItemsDressup/Dress/" + item) as Texture;
			dressOnCharacter.GetComponent<UITexture>().MakePixelPerfect();
			dressOnCharacter.GetComponent<UITexture>().enabled = true;
			break;

		case BAG:
			bagOnCharacter.GetComponent<UITexture>().mainTexture = Resources.Load("InGameItemsDressup/Bag/" + item) as Texture;
			bagOnCharacter.GetComponent<UITexture>().MakePixelPerfect();
			bagOnCharacter.GetComponent<UITexture>().enabled = true;
			break;

		case SHOE:
			shoeOnCharacter.GetComponent<UITexture>().mainTexture = Resources.Load("InGameItemsDressup/Shoe/" + item) as Texture;
			shoeOnCharacter.GetComponent<UITexture>().MakePixelPerfect();
			shoeOnCharacter.GetComponent<UITexture>().enabled = true;
			break;

		case NECKLACE:
			necklaceOnCharacter.GetComponent<UITexture>().mainTexture = Resources.Load("InGameItemsDressup/Necklace/" + item) as Texture;
			necklaceOnCharacter.GetComponent<UITexture>().MakePixelPerfect();
			necklaceOnCharacter.GetComponent<UITexture>().enabled = true;
			// Only a necklace pick reveals the done button.
			doneButton.SetActive(true);
			break;
		}
		UniversalAnalytics.LogEvent(Constants.GA_CATEGORY_TYPE_GAMEPLAY, Constants.GA_ACTION_TYPE_BUTTON, "Grid Item " + item + " Clicked ", 1);
		Singleton<GameManager>.Instance.PlayRandomVoices();
		particle.SetActive(true);
		// Each tap schedules its own StopParticle, so a second tap within the second leaves the
		// particle hidden when the first timer ends.
		Invoke("StopParticle", 1.0f);
	}
	public void StopParticle()
	{
		particle.SetActive(false);
	}
}
