using UnityEngine;

public class QuitPanel : BaseMenu{
	private void OnEnable()
	{
	}
	
	// Use this for initialization
	void Start () {
	}
	
	/// <summary>
	/// Called when 'Yes Button' is being pressed
	/// </summary>
	public void OnYesButtonClicked ()
	{
		SoundManager.Instance.PlayButtonClickSound();
		// Application.Quit has no effect in the editor.
		Application.Quit ();
	}
	
	public void OnNoButtonClicked(){
		gameObject.GetComponent<TweenScale> ().PlayReverse ();
		// The panel is popped one second later, after its shrink has played, once however often
		// No is tapped.
		CancelInvoke();
		Invoke ("PopQuitPanel", 1.0f);
		SoundManager.Instance.PlayButtonClickSound();
	}
	
	public void PopQuitPanel(){
		// The flag is cleared only when the panel is actually popped.
		GameManager.Instance.isQuitPopupActive = false;
		MenuManager.Instance.PopMenu ();
	}
	
	private void OnDisable()
	{
		
	}
}
