/*
 * Skipping the brief swaps the looking camera for the FPS camera, hides the label, shows the HUD,
 * sets the typing and reached flags and silences the brief audio, then removes this object.
 */
using UnityEngine;

public class SkipButtonEvents : MonoBehaviour {
	public GameObject lookingCamera;
	public GameObject FPSCam;
	public dfLabel briefLabel;
	public dfPanel HUDPanel;
	public void OnClick(dfControl control,dfMouseEventArgs mouseEvent) {

		if(control.name=="SkipButton") {
			lookingCamera.active = false;
			FPSCam.active = true;
			briefLabel.IsVisible = false;
			HUDPanel.IsVisible = true;
			brieftyping.typingFinished = true; 
			SoldierMovingforMenu.hasReached = true;
			GameObject.Find ("BriefLabel").GetComponent<AudioSource> ().enabled = false;
			Destroy(this.gameObject);
		}
	}
	void Update(){
		// Once the HUD is visible by any route, the skip object destroys itself.
		if (HUDPanel.IsVisible) {
			Debug.Log (brieftyping.typingFinished); 
			Destroy(this.gameObject);
		}
	}
}
