/*
 * Each click plays the AudioManager source. Restart shows an interstitial ad, resets the static
 * state for the level in LevelButtonEvents.levelButton and reloads the current scene. Menu clears
 * typingFinished and loads MainMenu.
 */
using UnityEngine;

public class RestartButtonEvents : MonoBehaviour {

	public void OnClick(dfControl control,dfMouseEventArgs mouseEvent) {

		GameObject.Find ("AudioManager").GetComponent<AudioSource> ().Play();

		if(control.name=="RestartButton")
		{
		   AdmobAd.Instance().LoadInterstitialAd(false);
			AdmobAd.Instance().ShowInterstitialAd();
			brieftyping.typingFinished = false;
			// Timer and kill targets per level are 90/2, 90/3, 120/5 and 150/8. The flags cleared
			// alongside are the ones that level's soldier scripts test, such as reached1 to
			// reached8 for level 4. The time scale is restored to 1 before the reload because it
			// is global.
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
				TimeEvents.timer = 120;
				TimeEvents.toKill = 5;
				Hit_Soldier2LvL2.hitCount = 0;
				Soldier2Moves.soldierDead1 = false;
				Soldier3Moves.soldierDead2 = false;
				Soldier4Moves.soldierDead3 = false;
				Soldier5Moves.soldierDead4 = false;
				Soldier6Moves.soldierDead5 = false;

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
			gamemanager.enemykilled = 0;
			Time.timeScale=1;
			Gun.hasShot = false;
			Application.LoadLevel(Application.loadedLevel);
		}
		if(control.name=="MenuButton")
		{
			AdmobAd.Instance().LoadInterstitialAd(false);
			AdmobAd.Instance().ShowInterstitialAd();
			brieftyping.typingFinished = false;
			Application.LoadLevel("MainMenu");
		}
	}
}
