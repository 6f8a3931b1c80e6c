/*
 * When the slider changes, every AudioSource in the scene takes the slider's Value, and the value
 * parameter itself is not read.
 */
using UnityEngine;

public class VolumeEvents : MonoBehaviour {

	// Use this for initialization
	void Start () {
		
	}
	

	public void OnValueChanged(dfControl control,float value)
	{
		AudioSource[] audio = FindObjectsOfType<AudioSource> ();

		foreach(AudioSource aud in audio)
		{
			aud.GetComponent<AudioSource>().volume = control.GetComponent<dfSlider>().Value;
		}
	}
}
