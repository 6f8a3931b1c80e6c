/*
 * Every click plays the Main Camera's audio source. Yes quits the application, the rate button
 * opens an external page, and No shows an interstitial ad and returns to the main menu panel.
 */
using UnityEngine;

public class QuitPanelEvents : MonoBehaviour {
	public dfPanel MainMenuPanel;
	public dfPanel QuitPanel;
	
	public void OnClick(dfControl control,dfMouseEventArgs mouseEvent) {
		GameObject.Find ("Main Camera").GetComponent<AudioSource> ().Play ();

		if(control.name=="YesButton") {
			Application.Quit();
		}
		if(control.name=="RateUsButton") {
			Application.OpenURL("https://play.google.com/store/apps/details?id=GaltaNor.commando.street.fighter3D.action.sniper2015");
		}
		if(control.name=="NoButton") {
			AdmobAd.Instance().LoadInterstitialAd(false);
			AdmobAd.Instance().ShowInterstitialAd();
			MainMenuPanel.IsVisible=true;
			QuitPanel.IsVisible=false;
		}
	}
}
