/*
 * Confirmation popup shown over gameplay, which is hidden while the popup is up. Both answers
 * clear the popup flag and shrink the popup. After 1.5 s, Yes returns to the map panel, while No
 * hides the popup and brings gameplay back.
 */
using UnityEngine;

public class PopupPanel : BaseMenu {

	public GameObject gamePlayPanel;

	void Start(){
		gamePlayPanel.SetActive (false);
	}
	/// <summary>
	/// Called when 'Yes Button' is being pressed
	/// </summary>
	public void OnYesButtonClicked ()
	{
		GameManager.Instance.isPopupActive = false;
		gameObject.GetComponent<TweenScale> ().PlayReverse ();
		Invoke ("SwitchPanel", 1.5f);
		SoundManager.Instance.PlayButtonClickSound();
	}
	
	public void OnNoButtonClicked(){
		GameManager.Instance.isPopupActive = false;
		gameObject.GetComponent<TweenScale> ().PlayReverse ();
		Invoke ("SetActiveFalse", 1.5f);
		SoundManager.Instance.PlayButtonClickSound();
	}
	
	public void SwitchPanel(){
		MenuManager.Instance.PopMenuToState (GameManager.GameState.MapPanel);
	}
	
	public void SetActiveFalse(){
		gameObject.SetActive (false);
		gamePlayPanel.SetActive (true);
	}
	
}
