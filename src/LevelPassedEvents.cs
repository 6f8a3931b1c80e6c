/*
 * Handles the end-of-level buttons. Menu returns to the main menu. Restart resets the statics for
 * the level in LevelButtonEvents.levelButton and reloads the current scene. Next returns to the
 * menu with missionsManager set, so the menu opens on mission select. Each path shows an
 * interstitial ad and clears brieftyping.typingFinished.
 */
using UnityEngine;

public class LevelPassedEvents : MonoBehaviour {
	
	public void OnClick(dfControl control, dfMouseEventArgs mouseEvent){
		
		GameObject.Find ("AudioManager").GetComponent<AudioSource> ().Play ();
		if (control.name == "MenuButton") {

			AdmobAd.Instance().LoadInterstitialAd(false);
			AdmobAd.Instance().ShowInterstitialAd();
			brieftyping.typingFinished = false;
			Application.LoadLevel ("MainMenu");
			
		}

		if (control.name == "RestartButton") {
			
			AdmobAd.Instance().LoadInterstitialAd(false);
			AdmobAd.Instance().ShowInterstitialAd();
			brieftyping.typingFinished = false;
			// The reset values match those LevelButtonEvents sets, so a restart begins like a
			// fresh start. A levelButton outside 1 to 4 resets nothing level-specific.
			if (LevelButtonEvents.levelButton == 1) {
				TimeEvents.timer = 90;
				TimeEvents.toKill = 2;
				Hit_SoldiersofMenu.soldiersKilled = 0;
				SoldierMovingforMenu.hasReached = false;
				SoldierMovingforMenu.maxDead = false;
			} else if (LevelButtonEvents.levelButton == 2) {
				TimeEvents.timer = 90;
				TimeEvents.toKill = 3;
				Hit_SoldiersLvL2.hitCount = 0;
			}else if (LevelButtonEvents.levelButton == 3) {
				Soldier2Moves.soldierDead1 = false;
				Soldier3Moves.soldierDead2 = false;
				Soldier4Moves.soldierDead3 = false;
				Soldier5Moves.soldierDead4 = false;
				Soldier6Moves.soldierDead5 = false;
				TimeEvents.timer = 120;
				TimeEvents.toKill = 5;
				Hit_Soldier2LvL2.hitCount = 0;
			}else if (LevelButtonEvents.levelButton == 4) {
				TimeEvents.timer = 150;
				TimeEvents.toKill = 8;
				LastLevelSoldiers.reached1 = false;
				Soldier2Lvl4.reached2 = false;
				Soldier3Lvl4.reached3 = false;
				Soldier4Lvl4.reached4 = false;
				Soldier5Lvl44.reached5 = false;
				Soldier6Lvl44.reached6 = false;
				Soldier7Lvl44.reached7 = false;
				Soldier8Lvl44.reached8 = false;	
			}
			// These are shared by every level, so they are reset after the per-level branch.
			gamemanager.enemykilled = 0;
			Time.timeScale = 1;
			Gun.hasShot = false;
			Application.LoadLevel (Application.loadedLevel); 
		}
			
		if (control.name == "NextButton") {

			AdmobAd.Instance().LoadInterstitialAd(false);
			AdmobAd.Instance().ShowInterstitialAd();
			brieftyping.typingFinished = false;
			gamemanager.enemykilled = 0;
			Application.LoadLevel ("MainMenu");  
			// Set after LoadLevel is called; the new scene's Start runs later, so MainMenuPanel
			// still sees the flag.
			MainMenuPanel.missionsManager = true;
		}
	}
}
