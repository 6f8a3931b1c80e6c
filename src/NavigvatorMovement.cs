/*
 * Drives a NavMesh agent to chevyOrigin, then on to chevyDest. Once Gun.hasShot is set, it speeds
 * up to 3 and heads for chevyDest2.
 */
using UnityEngine;

public class NavigvatorMovement : MonoBehaviour {
	 public Transform chevyOrigin; 
	 public Transform chevyDest;
	public Transform chevyDest2;




	NavMeshAgent agent;
	void Start () {
		// Clears the shot flag, so the switch to chevyDest2 waits for a shot fired in this scene.
		Gun.hasShot = false;
		agent = this.gameObject.GetComponent<NavMeshAgent> ();
		agent.destination = chevyOrigin.transform.position;
	}
	
	void Update () {
		if (Vector3.Distance (agent.transform.position, chevyOrigin.transform.position) <= 1) {
			agent.destination = chevyDest.transform.position;
		}
		if (Gun.hasShot) {
			agent.speed = 3;
			agent.destination = chevyDest2.transform.position;
			if (Vector3.Distance (agent.transform.position, chevyDest.position) <= 1) {
				agent.destination = chevyDest2.transform.position;
		}
		}
	}

}
