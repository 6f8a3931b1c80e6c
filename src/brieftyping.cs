/*
 * Types a mission briefing, chosen by LevelButtonEvents.levelButton, into labeltowrite one
 * character at a time when enabled, with the HUD hidden meanwhile. When typing ends it removes
 * this object's AudioSource and sets the static typingFinished flag. SoldierCounter and TimeEvents
 * set that flag back to false.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class brieftyping : MonoBehaviour {
	public dfPanel HUDPanel;
	public dfLabel labeltowrite;
	public string texttowrite;
	private char[] textcharacterarray;
	public float speed;
	public static int levelNum;
	public static bool typingFinished;



	/// <summary>
	/// Only buttons 1 to 4 start typing; for any other value the HUD stays hidden and
	/// typingFinished is never set.
	/// </summary>
	void OnEnable()
    {
		HUDPanel.IsVisible = false;
		if (LevelButtonEvents.levelButton == 1) {
			texttowrite = "Mission : 1\n\nThere are two terrorists in Army\n uniforms walking in the downtown.\n They are killing the innocent people \n in the streets. Kill them in one minute.";
			labeltowrite.Text = string.Empty;
			textcharacterarray = texttowrite.ToCharArray();
			StartCoroutine(nextWord());
		} else if (LevelButtonEvents.levelButton == 2) {
			texttowrite = "Mission : 2\n\nThe Enemy has spotted you. They\n are chasing you in a white truck. Kill the driver first to stop \n the truck to kill other terrorists in one & a half minute.";
			labeltowrite.Text = string.Empty;
			textcharacterarray = texttowrite.ToCharArray();
			StartCoroutine(nextWord());
		} else if (LevelButtonEvents.levelButton == 3) {
			texttowrite = "Mission : 3\n\nThe terrorists are chasing\n you and have been seen at the rooftops nearby. Kill all these \n terrorists in two minutes.";
			labeltowrite.Text = string.Empty;
			textcharacterarray = texttowrite.ToCharArray();
			StartCoroutine(nextWord());
		} else if (LevelButtonEvents.levelButton == 4) {
			texttowrite = "Mission : 4\n\nThe whole team of terrorists\n is coming towards you. They will\n try to kill you. Kill the force quickly.";
			labeltowrite.Text = string.Empty;
			textcharacterarray = texttowrite.ToCharArray();
			StartCoroutine(nextWord());
		}



    }
	IEnumerator nextWord()
	{
		int i = 0;
		while(i < textcharacterarray.Length)
		{
			// WaitForSeconds runs on scaled time, so typing stalls while Time.timeScale is 0. At
			// speed 0.05, a 150-character text takes about 7.5 s.
			yield return new WaitForSeconds(speed);
			labeltowrite.Text = labeltowrite.Text + textcharacterarray[i];
			i++;

			}
		// The loop leaves i equal to the array length, so this test holds whenever typing
		// completes.
		if (i >= textcharacterarray.Length - 2)
		{
			Destroy (this.transform.GetComponent<AudioSource> ());
			typingFinished = true;
			Debug.Log ("Typing finished " + typingFinished);
		}

	}
	
	// Update is called once per frame
	void Update () {
		
	}


}
