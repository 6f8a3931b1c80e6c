using UnityEngine;

public class Soldier5Moves : MonoBehaviour {
	public static bool soldierDead4;
	
	// Use this for initialization
	void Start () {
		
	}
	// Update is called once per frame
	void Update () {
		// Enables movement and the agent once soldierDead4 is set; they stay on.
		if (soldierDead4) {
			gameObject.GetComponent<Soldier5Movement>().enabled=true;
			gameObject.GetComponent<NavMeshAgent>().enabled=true;
		}
	}
}
