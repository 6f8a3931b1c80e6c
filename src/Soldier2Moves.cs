using UnityEngine;

public class Soldier2Moves : MonoBehaviour {
	public static bool soldierDead1;
	// Use this for initialization
	void Start () {
		
	}
	// Update is called once per frame
	void Update () {
		// Turns on movement and the agent once the shared flag is set; nothing here turns them off
		// again.
		if (soldierDead1) {
			gameObject.GetComponent<Soldier2Movement>().enabled=true;
			gameObject.GetComponent<NavMeshAgent>().enabled=true;
		}
	}
}
