/*
 * Starts a level from the mission buttons. Any click plays the sound and zeroes the kill count and
 * shot flag. Button1 to Button4 then each show an interstitial ad and restore time. Each also
 * records its level in levelButton, sets the TimeEvents timer and kill target, clears that level's
 * static flags, and loads Scene1.
 */
using UnityEngine;

public class LevelButtonEvents : MonoBehaviour {

	/// <summary>
	/// Static so it survives the load; LevelPassedEvents reads it to know which level to reset on
	/// restart.
	/// </summary>
	public static int levelButton;
	public void OnClick(dfControl control, dfMouseEventArgs mouseEvent)
	{
		GameObject.Find ("Main Camera").GetComponent<AudioSource> ().Play ();
		// A level left through a menu keeps its kills and its shot, so every level starts them
		// afresh.
		gamemanager.enemykilled = 0;
		Gun.hasShot = false;
		if (control.name == "Button1") {

			AdmobAd.Instance().LoadInterstitialAd(false);
			AdmobAd.Instance().ShowInterstitialAd();
			Time.timeScale = 1;
			levelButton = 1;
			TimeEvents.timer = 90;
			TimeEvents.toKill = 2;
			SoldierMovingforMenu.hasReached = false;
			SoldierMovingforMenu.maxDead = false;
			Application.LoadLevel("Scene1");
		}
		if (control.name == "Button2") {

			AdmobAd.Instance().LoadInterstitialAd(false);
			AdmobAd.Instance().ShowInterstitialAd();
			Time.timeScale = 1;
			levelButton = 2;
			TimeEvents.timer = 90;
			TimeEvents.toKill = 3;
			Application.LoadLevel("Scene1");
		}
		if (control.name == "Button3") {

			AdmobAd.Instance().LoadInterstitialAd(false);
			AdmobAd.Instance().ShowInterstitialAd();
			Time.timeScale = 1;
			levelButton = 3;
			TimeEvents.timer = 120;
			TimeEvents.toKill = 5;
			// Level 3 clears five death flags, since statics keep their values from an earlier
			// play.
			Soldier2Moves.soldierDead1 = false;
			Soldier3Moves.soldierDead2 = false;
			Soldier4Moves.soldierDead3 = false;
			Soldier5Moves.soldierDead4 = false;
			Soldier6Moves.soldierDead5 = false;
			Application.LoadLevel("Scene1");
		}


		if (control.name == "Button4") {

			AdmobAd.Instance().LoadInterstitialAd(false);
			AdmobAd.Instance().ShowInterstitialAd();
			// Level 4 clears eight reached flags for the same reason.
			LastLevelSoldiers.reached1 = false;
			Soldier2Lvl4.reached2 = false;
			Soldier3Lvl4.reached3 = false;
			Soldier4Lvl4.reached4 = false;
			Soldier5Lvl44.reached5 = false;
			Soldier6Lvl44.reached6 = false;
			Soldier7Lvl44.reached7 = false;
			Soldier8Lvl44.reached8 = false;
			Time.timeScale = 1;
			levelButton = 4;
			TimeEvents.timer = 150;
			TimeEvents.toKill = 8;
			Application.LoadLevel("Scene1");
		}
	}
	
}
