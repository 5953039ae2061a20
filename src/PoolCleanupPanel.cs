/*
 * Runs the pool cleanup step with three tool buttons (broom, gloves, net), each usable once. A
 * tool button switches on its draggable tool, remembers itself and locks every button.
 * EnableColliders ends that tool's turn: it unlocks the buttons, greys the one just used, flashes
 * a particle for one second and plays a random voice. Once all three flags are set, it shows the
 * done button. The progress bar methods slide a bar in and out. StartRippingHair shows a stripe
 * for three seconds before ending the turn through EnableColliders.
 */
using UnityEngine;

public class PoolCleanupPanel : BaseMenu
{
	#region Private Veriables
	//Category count
	private const int DRESS = 1;
	private const int BAG = 2;
	private const int SHOE = 3;
	private const int NECKLACE = 4;
	// Current category selected
	private int gridCategorySelected;
	private bool isBroomButtonClicked;
	private bool isGlovesButtonClicked;
	private bool isPimpleButtonClicked;
	private bool isNetButtonClicked;
	private bool isNecklaceButtonClicked;
	private GameObject currentButtonClicked;
	#endregion

	#region Public Veriables
	public GameObject draggableToolBroom;
	public GameObject draggableToolPimpleRemover;
	public GameObject draggableToolNet;
	public GameObject draggableToolGloves;
	public GameObject buttons;
	public GameObject progressBar;
	public GameObject doneButton;
	public GameObject stripePanel;
	public GameObject waxHair;
	public GameObject creamPanel;
	public GameObject particle;
	#endregion

	#region Private Veriables
	private float GRID_APPEARANCE_DELAY = 0.75f;
	#endregion


	void Start()
	{
		UniversalAnalytics.LogScreenView("Pool Cleanup Screen");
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
		UniversalAnalytics.LogEvent (Constants.GA_CATEGORY_TYPE_GAMEPLAY, Constants.GA_ACTION_TYPE_BUTTON, "Pool Cleanup - Back Button");
	}

	/// <summary>
	/// Called when 'Next Button' is being pressed
	/// </summary>
	public void OnNextButtonPressed ()
	{
	}

	/// <summary>
	/// Each tool handler runs once. Its flag turns repeat taps into no-ops and is also what
	/// EnableColliders checks before showing the done button.
	/// </summary>
	public void OnBroomButtonClicked (GameObject itemClicked)
	{
		if (!isBroomButtonClicked) {
			isBroomButtonClicked = true;
			// Locks every button so no second tool can start before EnableColliders re-enables
			// them.
			DisableColliders();
			// EnableColliders greys this object, so one of the handlers must have run before it is
			// called.
			currentButtonClicked = itemClicked;
			draggableToolBroom.SetActive(true);
			SoundManager.Instance.PlayShimmerSound();
			UniversalAnalytics.LogEvent (Constants.GA_CATEGORY_TYPE_GAMEPLAY, Constants.GA_ACTION_TYPE_BUTTON, "Broom Button Clicked ");
		}
	}
	public void OnGlovesButtonClicked (GameObject itemClicked)
	{
		if (!isGlovesButtonClicked) {
			isGlovesButtonClicked = true;
			DisableColliders();
			draggableToolGloves.SetActive(true);
			currentButtonClicked = itemClicked;
			SoundManager.Instance.PlayShimmerSound();
			UniversalAnalytics.LogEvent (Constants.GA_CATEGORY_TYPE_GAMEPLAY, Constants.GA_ACTION_TYPE_BUTTON, "Gloves Button Clicked ");

		}
	}

	public void OnNetButtonClicked (GameObject itemClicked)
	{
		if (!isNetButtonClicked) {
			isNetButtonClicked = true;
			DisableColliders();
			draggableToolNet.SetActive(true);
			currentButtonClicked = itemClicked;
			SoundManager.Instance.PlayShimmerSound();
			UniversalAnalytics.LogEvent (Constants.GA_CATEGORY_TYPE_GAMEPLAY, Constants.GA_ACTION_TYPE_BUTTON, "Net Button Clicked ");

		}
	}

	/// <summary>
	/// Example: after broom and gloves only, the check below fails and the buttons simply unlock.
	/// After net as well, the done button appears.
	/// </summary>
	public void EnableColliders(){
		// Assumes every child of buttons has a BoxCollider.
		for(int i=0; i< buttons.transform.childCount; i++){
			buttons.transform.GetChild(i).gameObject.GetComponent<BoxCollider>().enabled = true;
		}
		currentButtonClicked.GetComponent<UISprite>().color = Color.gray;
		particle.SetActive(true);
		// Scheduled by method name, so StopParticle must keep that name.
		Invoke("StopParticle",1f);
		GameManager.Instance.PlayRandomVoices();
		if(isBroomButtonClicked && isGlovesButtonClicked && isNetButtonClicked)
		{
			doneButton.SetActive(true);
		}
	}

	public void DisableColliders(){
		for(int i=0; i< buttons.transform.childCount; i++){
			buttons.transform.GetChild(i).gameObject.GetComponent<BoxCollider>().enabled = false;
		}
	}

	public void ActivateProgressbar(){
		// Resets the fill (the bar's grandchild) to zero height before the bar slides in to x
		// -315.
		progressBar.transform.GetChild (0).transform.GetChild(0).gameObject.transform.localScale = new Vector3(1,0,1);
		progressBar.SetActive(true);
		TweenPosition.Begin (progressBar, 1.0f, new Vector3 (-315f, 0f, 0f));
	}
	
	public void DeactivateProgressbar(){
		progressBar.transform.GetChild (0).transform.GetChild(0).gameObject.transform.localScale = new Vector3(1,0,1);
		// Slides the bar out to x -818 without deactivating it, with the fill already reset for
		// the next activation.
		TweenPosition.Begin (progressBar, 1.0f, new Vector3 (-818f, 0f, 0f));
	}

	public void StartRippingHair(){
		stripePanel.SetActive (true);
		// After three seconds the stripe is pulled back, the hair and cream are hidden, and the
		// turn ends through EnableColliders.
		Invoke ("RemoveStripeAndHair", 3f);
	}

	public void RemoveStripeAndHair(){
		stripePanel.transform.GetChild (0).GetComponent<TweenPosition> ().PlayReverse ();
		waxHair.SetActive (false);
		creamPanel.SetActive (false);
		EnableColliders ();
	
	}

	public void StopParticle(){
		particle.SetActive(false);
	}
}
