using UnityEngine;

public class PlayerPreferences : MonoBehaviour {
	public dfButton[] missionButtons;

	// Use this for initialization
	void Start () {
		// First run unlocks one mission.
		if (!PlayerPrefs.HasKey ("UnlockedMissions")) {
			PlayerPrefs.SetInt ("UnlockedMissions", 1);
				}

		// The stored count must not exceed missionButtons.Length or indexing throws.
		for (int i = 0; i < PlayerPrefs.GetInt ("UnlockedMissions"); i++) {
			missionButtons [i].IsInteractive = true;
			missionButtons [i].BackgroundSprite=null;
				}
		PlayerPrefs.Save ();

	}
}
