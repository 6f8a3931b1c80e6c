/*
 * After Soldier3Moves.soldierDead2 is set, runs this soldier to sold3Origin while playing
 * CrouchRun. Within one unit of that point, it faces the player, enables enemyfires and plays
 * StandingFire.
 */
using UnityEngine;

public class Soldier3Movement : MonoBehaviour {
	private NavMeshAgent agent;
	public Transform sold3Origin;
	private Vector3 direct;
	// Use this for initialization
	void Start () {
		agent = gameObject.GetComponent<NavMeshAgent> ();
	}
	// Update is called once per frame
	void Update () {
		if (Soldier3Moves.soldierDead2 && gameObject!=null) {
			agent.destination =sold3Origin.transform.position;
			GetComponent<Animation> ().Play ("CrouchRun");
			}
		
		
		if (Vector3.Distance (agent.transform.position, sold3Origin.transform.position) <= 1) {
			LookAtPlayer();
			GetComponent<enemyfires> ().enabled = true;
			GetComponent<Animation> ().Play ("StandingFire"); 
			
				
		}
	}
	
	void LookAtPlayer()
	{
		GameObject player = GameObject.FindGameObjectWithTag ("Player");
		direct = player.transform.position - transform.position;
		direct.y = 0;
		// The turn step is Time.time * 0.5 degrees per frame, so 30 seconds into play allows 15
		// degrees.
		transform.rotation = Quaternion.RotateTowards(transform.rotation, Quaternion.LookRotation(direct), Time.time *.5f);
	}
}
