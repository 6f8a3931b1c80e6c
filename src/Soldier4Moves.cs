using UnityEngine;

public class Soldier4Moves : MonoBehaviour {
	public static bool soldierDead3;
	
	// Use this for initialization
	void Start () {
		
	}
	// Update is called once per frame
	void Update () {
		// Enables movement and the agent once soldierDead3 is set; they stay on.
		if (soldierDead3) {
			gameObject.GetComponent<Soldier4Movement>().enabled=true;
			gameObject.GetComponent<NavMeshAgent>().enabled=true;
		}
	}
}
