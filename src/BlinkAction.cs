/*
 * Loops an eye blink: the eye first shows blinkTime seconds after Start, stays visible 0.2 s, then
 * hides for 2.5 s.
 */
using UnityEngine;

public class BlinkAction : MonoBehaviour {

	public GameObject blinkEye;
	public float blinkTime=0.5f;

	void Start () {
		// Invoke finds these methods by name, so renaming them breaks the loop.
		Invoke("showBlinkImage",blinkTime);
	}
	
	void Update () {
	
	}
	
	
	public void showBlinkImage()
	{
		blinkEye.gameObject.SetActive(true);
		
		Invoke("hideBlinkImage",0.2f);
	}	
	
	private void hideBlinkImage()
	{
		blinkEye.gameObject.SetActive(false);
		Invoke("showBlinkImage",2.5f);
	}	

}
