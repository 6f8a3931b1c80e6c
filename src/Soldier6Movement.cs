/*
 * After Soldier6Moves.soldierDead5 is set, the agent runs back to sold6Origin. Within one unit of
 * that origin, whether or not the flag is set, the soldier turns toward the player, enables
 * enemyfires and plays standing fire.
 */
using UnityEngine;

public class Soldier6Movement : MonoBehaviour {

	NavMeshAgent agent;
	public Transform sold6Origin;
	private Vector3 direct;

	// Use this for initialization
	void Start () {
		agent = gameObject.GetComponent<NavMeshAgent> ();
	}

	// Update is called once per frame
	void Update () {

		if (Soldier6Moves.soldierDead5) {
			agent.destination = sold6Origin.transform.position;
			GetComponent<Animation>().Play("CrouchRun");
		}
		if (Vector3.Distance (agent.transform.position, sold6Origin.transform.position) <= 1) {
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
		// With y zeroed the soldier only yaws. The turn limit per frame is Time.time × 0.5
		// degrees, so at 20 s it can turn 10°.
		transform.rotation = Quaternion.RotateTowards (transform.rotation, Quaternion.LookRotation (direct), Time.time * 0.5f);
	}

}
