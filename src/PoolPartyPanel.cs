/*
 * Runs the shake-making step. On start it picks one of six fruit sets at random and shows that
 * set's picture in a speech bubble. It loads the matching mixture texture into the jug and looks
 * up the set's two fruits and liquid. Fruit and bottle taps are matched by texture name. A match
 * animates the item to the jug; a miss shows a cross at the tap point for two seconds. When the
 * liquid and both fruits are in, the jug cover returns and the jug button lights. Pressing the jug
 * shows the mixture, fades the fruits and shows the done button 3.5 seconds later.
 */
using UnityEngine;

public class PoolPartyPanel : BaseMenu
{
	private bool isFruitButtonClicked;
	private bool isJugButtonClicked;
	private bool isIngredientsDone;
	private int randSetNumber;
	private ShakeItems itemsForShake;
	private bool Fruit_1_Done;
	private bool Fruit_2_Done;
	private bool isLiquidDone;
	private GameObject itemClickedBottle;
	private GameObject itemClickedFruit_1;
	private GameObject itemClickedFruit_2;
	public GameObject cross;

	public GameObject speechBubbleItemToMake;
	public GameObject jugCover;
	public GameObject liquidSplash;
	public GameObject jugOnButton;
	public GameObject liquidInJug;
	public GameObject particle;
	public GameObject doneButton;

	void Start ()
	{
		UniversalAnalytics.LogScreenView("Pool Party Screen");
		InitSpeechBubble ();
		// The cover slides off one second after start.
		Invoke ("RemoveJugCover", 1.0f);
	}
	
	public void RemoveJugCover(){
		jugCover.GetComponent<TweenPosition>().PlayForward();
		jugCover.GetComponent<TweenRotation>().PlayForward();
	}
	
	/// <summary>
	/// Called when 'Back button' is being pressed
	/// </summary>
	public void OnBackButtonPressed ()
	{
		MenuManager.Instance.PopMenuToState (GameManager.GameState.MapPanel);
		SoundManager.Instance.PlayButtonClickSound();
		UniversalAnalytics.LogEvent (Constants.GA_CATEGORY_TYPE_GAMEPLAY, Constants.GA_ACTION_TYPE_BUTTON, "Pool Party - Back Button");
	}

	/// <summary>
	/// Called when 'Next Button' is being pressed
	/// </summary>
	public void OnNextButtonPressed ()
	{
	}
	
	public void OnJugButtonPressed(){
		// Runs once. It fades both fruit copies made in OnGridButtonClicked, so both fruits are
		// expected to have been picked already.
		if(!isJugButtonClicked){
			isJugButtonClicked = true;
			jugOnButton.transform.GetChild(0).gameObject.SetActive(false);
			liquidInJug.SetActive(true);
			itemClickedFruit_1.GetComponent<TweenAlpha>().PlayForward();
			itemClickedFruit_2.GetComponent<TweenAlpha>().PlayForward();
			SoundManager.Instance.PlayGrinderLoopSound(); 
			UniversalAnalytics.LogEvent (Constants.GA_CATEGORY_TYPE_GAMEPLAY, Constants.GA_ACTION_TYPE_BUTTON, "Pool Party -  Next Button");

			// The grinder sound plays now and again at 1.5 s. PlayGrinderLoop then schedules the
			// done button 2 s later, which is 3.5 s after the press.
			Invoke("PlayGrinderLoop",1.5f);
		}	
	}

	public void PlayGrinderLoop(){
		SoundManager.Instance.PlayGrinderLoopSound();
		Invoke ("EnableDoneButton", 2f);
	}

	public void EnableDoneButton(){
		doneButton.SetActive (true);
		GameManager.Instance.PlayRandomVoices();
	}

	public void InitSpeechBubble(){
		//random image set number
		randSetNumber = Random.Range (1, 7);
		speechBubbleItemToMake.GetComponent<UITexture> ().mainTexture = Resources.Load("Fruits/fruit_"+randSetNumber+"_set") as Texture;
		speechBubbleItemToMake.GetComponent<UITexture>().MakePixelPerfect();
		liquidInJug.GetComponent<UITexture>().mainTexture = Resources.Load("Fruits/fruit_"+randSetNumber+"_mixture") as Texture;
		liquidInJug.GetComponent<UITexture>().MakePixelPerfect();
		// Set numbers start at 1 but the list starts at 0: set 3 reads shakeItemList[2].
		itemsForShake = GameManager.Instance.shakeItemList [randSetNumber - 1];
	}

	public void OnGridButtonClicked(GameObject itemClicked){
		// A tap matching fruit 1 after it is done falls through to the fruit 2 comparison, and
		// from there to the cross.
		if(itemClicked.GetComponent<UITexture>().mainTexture.name == itemsForShake.GetFruit_1() && !Fruit_1_Done){
			Fruit_1_Done = true;
			// A copy of the tapped item is made and tweened to the jug; the grid original stays
			// where it is.
			GameObject item = (GameObject)Instantiate(itemClicked, new Vector3(12, 200f, 0), itemClicked.transform.localRotation);
			TweenPosition.Begin(item, 1.0f, new Vector3(-50f, -20f, 0f));
			itemClickedFruit_1 = item;
			SoundManager.Instance.PlayAnyFruitDropSound(); 
		}else if(itemClicked.GetComponent<UITexture>().mainTexture.name == itemsForShake.GetFruit_2() && !Fruit_2_Done){
			Fruit_2_Done = true;
			GameObject item = (GameObject)Instantiate(itemClicked, new Vector3(12, 200f, 0), itemClicked.transform.localRotation);
			TweenPosition.Begin(item, 1.0f, new Vector3(-50f, -20f, 0f));
			itemClickedFruit_2 = item;
			SoundManager.Instance.PlayAnyFruitDropSound();
		}else{
			ShowCrossSign();
		}
		// Runs after every tap, hit or miss. It only acts once all three ingredients are in.
		IngredientPouringDone ();
	}

	public void OnBottleClicked(GameObject itemClicked){
		// Same match-or-cross rule, applied to the single liquid.
		if(itemClicked.GetComponent<UITexture>().mainTexture.name == itemsForShake.GetLiquidName() && !isLiquidDone){
			isLiquidDone = true;
			//pour liquid
			itemClicked.GetComponent<TweenPosition>().PlayForward();
			itemClicked.GetComponent<TweenRotation>().PlayForward();
			itemClickedBottle = itemClicked;
			// The splash starts at 1 s. At 3 s the bottle and splash reverse and the ingredient
			// check runs again, in case both fruits were already in.
			Invoke("PlayLiquidSplash",1.0f);
			Invoke("PlayReverseBottleActions",3.0f);
		}else{
			ShowCrossSign();
		}
	}

	public void PlayLiquidSplash(){
		liquidSplash.GetComponent<TweenScale> ().PlayForward ();
		SoundManager.Instance.PlayMilkPouringSound();
	}

	public void PlayReverseBottleActions(){
		liquidSplash.GetComponent<TweenScale> ().PlayReverse ();
		itemClickedBottle.GetComponent<TweenPosition>().PlayReverse();
		itemClickedBottle.GetComponent<TweenRotation>().PlayReverse();
		IngredientPouringDone();
	}

	public void ShowCrossSign ()
	{
		// Falls back to raw screen coordinates when the ray hits no collider.
		Vector3 pos = Input.mousePosition;
		
		Ray ray = Camera.main.ScreenPointToRay (pos);
		RaycastHit hit;
		if (Physics.Raycast (ray, out hit)) {
			pos = hit.point;
		}
		cross.SetActive (true);
		cross.transform.position = pos;

		Invoke ("HideCross", 2.0f);
	}

	public void HideCross ()
	{
		cross.SetActive (false);
	}
	
	public void IngredientPouringDone(){
		// isIngredientsDone makes this fire only once, even though it is called after every fruit
		// tap and after the pour.
		if(isLiquidDone && Fruit_1_Done && Fruit_2_Done && !isIngredientsDone){
			isIngredientsDone = true;
			jugCover.GetComponent<TweenPosition>().PlayReverse();
			jugCover.GetComponent<TweenRotation>().PlayReverse();
			jugOnButton.transform.GetChild(0).gameObject.SetActive(true);
			SoundManager.Instance.PlayShimmerSound();
		}
	}

	public void EnableParticle(){
		particle.SetActive (true);
		// The particle stays on for three seconds.
		Invoke ("StopParticle", 3f);
	}

	public void StopParticle(){
		particle.SetActive(false);
	}
	
}
