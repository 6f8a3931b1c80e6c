/*
 * Hides the main menu panel and shows the mission select, settings or quit panel named by the
 * clicked control. Any other name changes nothing.
 */
using UnityEngine;

public class PlayButtonEvents : MonoBehaviour {
	public dfPanel mainMenuPanel;
	public dfPanel selectMissionPanel;
	public dfPanel settingsPanel;
	public dfPanel quitPanel;

	public void OnClick(dfControl control,dfMouseEventArgs mouseEvent) {
		if(control.name=="PlayButton") {
			mainMenuPanel.IsVisible=false;
			selectMissionPanel.IsVisible=true;
		}

		if(control.name=="SettingsButton") {
			mainMenuPanel.IsVisible=false;
			settingsPanel.IsVisible=true;
		}

		if(control.name=="QuitButton") {
			mainMenuPanel.IsVisible=false;
			quitPanel.IsVisible=true;
		}
	}
}
