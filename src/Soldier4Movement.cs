/*
 * After Soldier4Moves.soldierDead3 is set, runs this soldier to sold4Origin while playing
 * CrouchRun. Within one unit of that point, it faces the player, enables enemyfires and plays
 * StandingFire.
 */
using UnityEngine;

public class Soldier4Movement : MonoBehaviour {
	private NavMeshAgent agent;
	public Transform sold4Origin;
	private Vector3 direct;
	// Use this for initialization
	void Start () {
		agent = gameObject.GetComponent<NavMeshAgent> ();
	}
	// Update is called once per frame
	void Update () {
		if (Soldier4Moves.soldierDead3) {
			agent.destination =sold4Origin.transform.position;
			GetComponent<Animation> ().Play ("CrouchRun");
		}
		
		
		if (Vector3.Distance (agent.transform.position, sold4Origin.transform.position) <= 1) {
			LookAtPlayer();
			GetComponent<enemyfires> ().enabled = true;
			GetComponent<Animation> ().Play ("StandingFire"); 
			
				
		}
	}
	
	void LookAtPlayer()
	{
		GameObject player = GameObject.FindGameObjectWithTag ("Player");
		direct = player.transform.position - transform.position;
		// Dropping the height difference keeps LookRotation level, so the soldier turns only
		// around the vertical axis.
		direct.y = 0;
		transform.rotation = Quaternion.RotateTowards(transform.rotation, Quaternion.LookRotation(direct), Time.time *.5f);
	}
}
