using UnityEngine;

public class Soldier3Moves : MonoBehaviour {
	public static bool soldierDead2;
	
	// Use this for initialization
	void Start () {
		
	}
	// Update is called once per frame
	void Update () {
		// Enables movement and the agent once soldierDead2 is set; they stay on.
		if (soldierDead2) {
			gameObject.GetComponent<Soldier3Movement>().enabled=true;
			gameObject.GetComponent<NavMeshAgent>().enabled=true;
		}
	}
}
