/*
 * Each frame, reads the selected level from LevelButtonEvents.levelButton and activates that
 * level's object group. Levels 2 to 4 also wait for brieftyping.typingFinished, then hide the
 * brief label and show the HUD.
 */
using UnityEngine;

public class OpenObjects : MonoBehaviour {
	public GameObject myObjects1;
	public GameObject myObjects2;
	public GameObject myObjects3;
	public GameObject myObjects4;
	public dfLabel briefLabel;
	public dfPanel HUDPanel;

	// Use this for initialization
	void Start () {
		// The brief stays on screen from scene start until Update hides it. Level 1 never hides
		// it, because that branch leaves the label and HUD untouched.
		briefLabel.IsVisible = true;

		}
	// Update is called once per frame
	void Update () 
	{
				if (LevelButtonEvents.levelButton == 1) {
			myObjects1.SetActive(true);
		} else if(LevelButtonEvents.levelButton == 2 && brieftyping.typingFinished) {
			briefLabel.IsVisible = false;
			myObjects2.SetActive (true);
			HUDPanel.IsVisible = true;

				}else if(LevelButtonEvents.levelButton == 3 && brieftyping.typingFinished){
			briefLabel.IsVisible = false;
			myObjects3.SetActive (true);
			HUDPanel.IsVisible = true;

				}else if(LevelButtonEvents.levelButton == 4 && brieftyping.typingFinished){
			briefLabel.IsVisible = false;
			myObjects4.SetActive (true);
			HUDPanel.IsVisible = true;
				}

	}
}
