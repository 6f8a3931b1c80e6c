using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Shows the passed panel and saves progress once enough enemies are killed for the current level.
/// </summary>
public class SoldierCounter : MonoBehaviour {

	public static int hitCount;
	/// <summary>
	/// Kill targets of missions 1 to 4, indexed by LevelButtonEvents.levelButton - 1.
	/// </summary>
	public int[] enemytoKill = {2,3,5,8};
	public dfPanel passedPanel;
	bool flag;

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		// The flag is set only after the two-second wait, so a coroutine starts every frame until
		// then.
		if (gamemanager.enemykilled >= enemytoKill[LevelButtonEvents.levelButton - 1] && !flag) {
			StartCoroutine (delay ());


		}
	}
	IEnumerator delay()
	{
		yield return new WaitForSeconds (2f);
		brieftyping.typingFinished = false;

		passedPanel.GetComponent<dfTweenFloat> ().Play ();

		// Only raises the saved unlock level, never lowers it; level 2 stores 3.
		if (PlayerPrefs.GetInt ("UnlockedMissions") < LevelButtonEvents.levelButton + 1) {
			PlayerPrefs.SetInt ("UnlockedMissions", LevelButtonEvents.levelButton + 1);
		}
		flag = true;
		// Freezes gameplay; WaitForSeconds coroutines then stop advancing.
		Time.timeScale = 0f;
	}
}
