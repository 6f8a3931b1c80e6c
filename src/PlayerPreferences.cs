using UnityEngine;

public class PlayerPreferences : MonoBehaviour {
	public dfButton[] missionButtons;

	// Use this for initialization
	void Start () {
		// First run unlocks one mission.
		if (!PlayerPrefs.HasKey ("UnlockedMissions")) {
			PlayerPrefs.SetInt ("UnlockedMissions", 1);
				}

		// Passing the last mission stores one more than there are buttons; the loop stops at the last.
		for (int i = 0; i < PlayerPrefs.GetInt ("UnlockedMissions") && i < missionButtons.Length; i++) {
			missionButtons [i].IsInteractive = true;
			missionButtons [i].BackgroundSprite=null;
				}
		PlayerPrefs.Save ();

	}
}
