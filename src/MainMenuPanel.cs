/*
 * Drives the main menu panels. Clicks swap which dfPanel is visible. Start opens mission select
 * instead when a finished level has set missionsManager.
 */
using UnityEngine;

public class MainMenuPanel : MonoBehaviour {

	public dfPanel MainmenuPanel;
	public dfPanel OptionPanel;
	public dfPanel SelectMissionPanel;
	/// <summary>
	/// Static, so it carries over the scene load from LevelPassedEvents.
	/// </summary>
	public static bool missionsManager;
	public dfPanel QuitPanel;
	

	/// <summary>
	/// When returning from a finished level, the main menu starts on mission select, this once.
	/// </summary>
	void Start () {
		if (missionsManager) {			
			missionsManager = false;
			MainmenuPanel.IsVisible = false;
			SelectMissionPanel.IsVisible = true;
		}
	}

	public void OnClick(dfControl control, dfMouseEventArgs mouseEvent){
		
		// Plays the click sound for any control, even ones not handled below.
		GameObject.Find ("Main Camera").GetComponent<AudioSource> ().Play ();
		if (control.name == "PlayButton") {
			SelectMissionPanel.IsVisible = true;
			MainmenuPanel.IsVisible = false;
			
		}

		if (control.name == "OptionsButton") {
			MainmenuPanel.IsVisible = false;
			OptionPanel.IsVisible = true;
			
		}

		// Back only returns from the options panel; mission select is not hidden here.
		if (control.name == "BackButton") {
			
			MainmenuPanel.IsVisible = true;
			OptionPanel.IsVisible = false;
		}

		if (control.name == "ExitButton") {
			MainmenuPanel.IsVisible = false;
			QuitPanel.IsVisible = true;
		}
		if (control.name == "MoreGamesButton") {
			Application.OpenURL("https://play.google.com/store/apps/developer?id=Sample+Studio");
		
		}
	}
	
}
