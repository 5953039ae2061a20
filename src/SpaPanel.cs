/*
 * Runs the spa step with three tools (wax, pimple remover, sunblock), each usable once. A tool
 * button switches on its draggable tool, remembers itself and locks every button; wax and sunblock
 * also slide the progress bar in. EnableColliders ends the turn, and RemoveStripeAndHair and
 * RemoveMask reach it as well. It unlocks the buttons, greys the used one and flashes a particle
 * for one second. Once all three tools are used, it shows the done button with a random voice.
 */
using UnityEngine;

public class SpaPanel : BaseMenu
{
	#region Private Veriables
	//Category count
	private const int DRESS = 1;
	private const int BAG = 2;
	private const int SHOE = 3;
	private const int NECKLACE = 4;
	// Current category selected
	private int gridCategorySelected;
	private bool isWaxButtonClicked;
	private bool isPimpleButtonClicked;
	private bool isSunblockButtonClicked;
	private bool isNecklaceButtonClicked;
	private GameObject buttonSelected;
	#endregion

	#region Public Veriables
	public GameObject draggableToolWax;
	public GameObject draggableToolPimpleRemover;
	public GameObject draggableToolSunblock;
	public 	GameObject buttons;
	public 	GameObject progressBar;
	public 	GameObject doneButton;
	public GameObject stripePanel;
	public GameObject waxHair;
	public GameObject creamPanel;
	public GameObject particle;
	public GameObject mask;
	#endregion

	#region Private Veriables
	private float GRID_APPEARANCE_DELAY = 0.75f;
	#endregion


	void Start()
	{
		UniversalAnalytics.LogScreenView("Spa Screen");
		//Deafult category set when start function called
		gridCategorySelected = DRESS;
	}

	/// <summary>
	/// Called when 'Back Button' is being pressed
	/// </summary>
	public void OnBackButtonPressed ()
	{
		MenuManager.Instance.PopMenuToState (GameManager.GameState.MapPanel);
		SoundManager.Instance.PlayButtonClickSound();
		UniversalAnalytics.LogEvent (Constants.GA_CATEGORY_TYPE_GAMEPLAY, Constants.GA_ACTION_TYPE_BUTTON, "Spa Screen - Back Button");
	}

	/// <summary>
	/// Called when 'Next Button' is being pressed
	/// </summary>
	public void OnNextButtonPressed ()
	{
	}

	public void OnWaxButtonClicked (GameObject ItemClicked)
	{
		// The flag turns repeat taps into no-ops and feeds the all-tools check in EnableColliders.
		if (!isWaxButtonClicked) {
			isWaxButtonClicked = true;
			DisableColliders();
			draggableToolWax.SetActive(true);
			// Only wax and sunblock bring in the progress bar; the pimple tool does not.
			ActivateProgressbar();
			buttonSelected = ItemClicked;
			SoundManager.Instance.PlayButtonClickSound();
			UniversalAnalytics.LogEvent (Constants.GA_CATEGORY_TYPE_GAMEPLAY, Constants.GA_ACTION_TYPE_BUTTON, "Wax Button Clicked ");

		}
	}
	public void OnPimpleButtonClicked (GameObject ItemClicked)
	{
		if (!isPimpleButtonClicked) {
			isPimpleButtonClicked = true;
			DisableColliders();
			draggableToolPimpleRemover.SetActive(true);
			buttonSelected = ItemClicked;
			SoundManager.Instance.PlayButtonClickSound();
			UniversalAnalytics.LogEvent (Constants.GA_CATEGORY_TYPE_GAMEPLAY, Constants.GA_ACTION_TYPE_BUTTON, "Pimple Button Clicked ");

		}
	}

	public void OnSunblockButtonClicked (GameObject ItemClicked)
	{
		if (!isSunblockButtonClicked) {
			isSunblockButtonClicked = true;
			DisableColliders();
			draggableToolSunblock.SetActive(true);
			ActivateProgressbar();
			buttonSelected = ItemClicked;
			SoundManager.Instance.PlayButtonClickSound();
			UniversalAnalytics.LogEvent (Constants.GA_CATEGORY_TYPE_GAMEPLAY, Constants.GA_ACTION_TYPE_BUTTON, "Sunblock Button Clicked ");

		}
	}

	/// <summary>
	/// Example: with wax and pimple used, the check fails and the buttons just unlock. Sunblock
	/// completes it. The random voice plays only on that final turn.
	/// </summary>
	public void EnableColliders(){
		
		for (int i =0; i< buttons.transform.childCount;i++) {
			buttons.transform.GetChild(i).gameObject.GetComponent<BoxCollider>().enabled= true;
		}
		particle.SetActive(true);
		Invoke("StopParticle",1f);
		// buttonSelected must already be set by a tool handler when this runs.
		buttonSelected.GetComponent<UISprite>().color = Color.gray;
		if(isWaxButtonClicked && isSunblockButtonClicked && isPimpleButtonClicked)
		{
			doneButton.SetActive(true);
			GameManager.Instance.PlayRandomVoices();
		}
	}
	
	public void DisableColliders(){
		for (int i =0; i< buttons.transform.childCount;i++) {
			buttons.transform.GetChild(i).gameObject.GetComponent<BoxCollider>().enabled= false;
		}
	}

	public void ActivateProgressbar(){
		// Resets the fill (the bar's grandchild) to zero height before sliding the bar in to x
		// -315.
		progressBar.transform.GetChild (0).transform.GetChild(0).gameObject.transform.localScale = new Vector3(1,0,1);
		progressBar.SetActive(true);
		TweenPosition.Begin (progressBar, 1.0f, new Vector3 (-315f, 0f, 0f));
	}
	
	public void DeactivateProgressbar(){
		progressBar.transform.GetChild (0).transform.GetChild(0).gameObject.transform.localScale = new Vector3(1,0,1);
		// Slides the bar out to x -818 and leaves it active, with the fill already reset.
		TweenPosition.Begin (progressBar, 1.0f, new Vector3 (-818f, 0f, 0f));
	}

	public void StartRippingHair(){
		stripePanel.SetActive (true);
		// The stripe stays for three seconds, then RemoveStripeAndHair ends the turn and plays an
		// ouch voice.
		Invoke ("RemoveStripeAndHair", 3f);
	}

	public void RemoveStripeAndHair(){
		stripePanel.transform.GetChild (0).GetComponent<TweenPosition> ().PlayReverse ();
		waxHair.SetActive (false);
		creamPanel.SetActive (false);
		EnableColliders ();
		SoundManager.Instance.PlayVoiceOuchSound ();
	}

	public void StopParticle(){
		particle.SetActive(false);
	}

	public void RemoveMask(){
		// The fade starts and the turn ends at once, without waiting for the fade to finish.
		mask.GetComponent<TweenAlpha>().PlayForward();
		EnableColliders();
	}
}
