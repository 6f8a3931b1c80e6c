/*
 * After Soldier2Moves.soldierDead1 is set, runs this soldier to sold2Origin while playing
 * CrouchRun. Within one unit of that point, it turns toward the Player-tagged object, enables
 * enemyfires and plays StandingFire.
 */
using UnityEngine;

public class Soldier2Movement : MonoBehaviour {
	private NavMeshAgent agent;
	public Transform sold2Origin;
	private Vector3 direct;

	// Use this for initialization
	void Start () {
		agent = gameObject.GetComponent<NavMeshAgent> ();
	}
	// Update is called once per frame
	void Update () {
		if (Soldier2Moves.soldierDead1) {
			agent.destination =sold2Origin.transform.position;
			GetComponent<Animation> ().Play ("CrouchRun");
		}
		
		
		if (Vector3.Distance (agent.transform.position, sold2Origin.transform.position) <= 1) {
			LookAtPlayer();
			GetComponent<enemyfires> ().enabled = true;
			GetComponent<Animation> ().Play ("StandingFire"); 
			
				
		}
	}
	void LookAtPlayer()
	{
		GameObject player = GameObject.FindGameObjectWithTag ("Player");
		direct = player.transform.position - transform.position;
		// Zeroing y keeps the turn horizontal, so the soldier yaws but never tilts toward a player
		// at another height.
		direct.y = 0;
		transform.rotation = Quaternion.RotateTowards(transform.rotation, Quaternion.LookRotation(direct), Time.time *.5f);
	}
}
