/*
 * At start, places this object at the position and rotation of one of four marker objects, chosen
 * by LevelButtonEvents.levelButton.
 */
using UnityEngine;

public class PlayerPosition : MonoBehaviour {
	public GameObject obj1;
	public GameObject obj2;
	public GameObject obj3;
	public GameObject obj4;

	// Use this for initialization
	void Start () {
		// Any value other than 1 to 4 leaves the transform where the scene put it. Update is
		// empty, so the placement happens only once.
		if (LevelButtonEvents.levelButton == 1) {
			transform.position = obj1.transform.position;
			transform.rotation = obj1.transform.rotation;
		}
		else if (LevelButtonEvents.levelButton == 2) {
			transform.position = obj2.transform.position;
			transform.rotation = obj2.transform.rotation;
		}
		else if (LevelButtonEvents.levelButton == 3) {
			transform.position = obj3.transform.position;
			transform.rotation = obj3.transform.rotation;
		}	
		else if (LevelButtonEvents.levelButton == 4) {
			transform.position = obj4.transform.position;
			transform.rotation = obj4.transform.rotation;
		}						
	}

	// Update is called once per frame
	void Update () {
		
	}
}
