/*
 * Counts the static timer down each frame and shows it as minutes : seconds. When it drops below
 * zero, it freezes time and shows the failed panel once. It also keeps toKillLabel and the
 * elapsed-time label current; a timer of exactly 0 enters neither branch.
 */
using UnityEngine;

public class TimeEvents : MonoBehaviour {



	
	public GameObject FPSCamera;
	public GunHanddle gunhandle;
	public dfRichTextLabel timeLabel;
	public dfLabel toKillLabel;
	public dfPanel FailedPanel;
	public dfPanel HUDPanel;
	public static float timer;
	bool flag;
	public float[] levelTime = {95f,90f,120f,150f};
	public static float toKill;
	public dfLabel finalTimeLabel;
	public dfButton skipButton;


	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
	
		if (timer > 0) {
			timer -= Time.deltaTime;
			// Seconds are not zero-padded: 95.4 shows "1 : 35" and 65 shows "1 : 5".
			timeLabel.Text = (int)(timer / 60) + " : " + (int)(timer % 60);
		} 
		else if(timer < 0 && flag == false)
		{
			flag = true;
			Time.timeScale = 0f;
			gunhandle.Zoom ();
		    HUDPanel.IsVisible = false;
			FailedPanel.GetComponent<dfTweenFloat> ().Play ();
			brieftyping.typingFinished = false;


		}
		if (LevelButtonEvents.levelButton == 1) {
			toKillLabel.Text = toKill.ToString ();
		} else {
			toKillLabel.Text = toKill.ToString ();
		}

		// Elapsed time is the level's base minus the whole seconds left, e.g. level 3 with 45.7
		// left shows 120 - 45 = "75s".
		if (LevelButtonEvents.levelButton == 1) {
			finalTimeLabel.Text = 90 - (int)timer + "s";

		} else if (LevelButtonEvents.levelButton == 2) {
			finalTimeLabel.Text = 90 - (int)timer + "s";

		} 
		else if (LevelButtonEvents.levelButton == 3) {
			finalTimeLabel.Text = 120 - (int)timer + "s";

		} 
		else if (LevelButtonEvents.levelButton == 4) {
			finalTimeLabel.Text = 150 - (int)timer + "s";

		}
	}
}
