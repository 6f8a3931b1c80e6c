/*
 * When Soldier7Moves.soldierDead6 becomes true, the agent crouch-runs back to sold7Origin.
 * Whenever it is within one unit of that point, flag or not, it faces the player, turns on
 * enemyfires and plays standing fire.
 */
using UnityEngine;

public class Soldier7Movement : MonoBehaviour {

	NavMeshAgent agent;
	public Transform sold7Origin;
	private Vector3 direct;

	// Use this for initialization
	void Start () {
		agent = gameObject.GetComponent<NavMeshAgent> ();

	}
	
	// Update is called once per frame
	void Update () {

		if (Soldier7Moves.soldierDead6) {
			agent.destination = sold7Origin.transform.position;
			GetComponent<Animation>().Play("CrouchRun");
		}
		if (Vector3.Distance (agent.transform.position, sold7Origin.transform.position) <= 1) {
			LookAtPlayer();
			gameObject.GetComponent<enemyfires> ().enabled = true;
			GetComponent<Animation> ().Play ("StandingFire");
		}
		
	}
	private void LookAtPlayer()
	{
		GameObject player = GameObject.FindGameObjectWithTag ("Player");
		direct = player.transform.position - transform.position;
		direct.y = 0;
		// This is a level, yaw-only turn toward the player, capped at Time.time × 0.5 degrees per
		// frame, so at 40 s it may turn 20°.
		transform.rotation = Quaternion.RotateTowards (transform.rotation, Quaternion.LookRotation (direct), Time.time * 0.5f);
	}
}
