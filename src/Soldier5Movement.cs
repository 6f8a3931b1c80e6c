/*
 * After Soldier5Moves.soldierDead4 is set, runs this soldier to sold5Origin while playing
 * CrouchRun. Within one unit, it logs "Reached" every frame, faces the player, enables enemyfires
 * and plays StandingFire.
 */
using UnityEngine;

public class Soldier5Movement : MonoBehaviour {
	private NavMeshAgent agent;
	public Transform sold5Origin;
	private Vector3 direct;
	// Use this for initialization
	void Start () {
		agent = gameObject.GetComponent<NavMeshAgent> ();
	}
	// Update is called once per frame
	void Update () {
		if (Soldier5Moves.soldierDead4) {
			agent.destination =sold5Origin.transform.position;
			GetComponent<Animation> ().Play ("CrouchRun");
		}
		
		
		if (Vector3.Distance (agent.transform.position, sold5Origin.transform.position) <= 1) {
			Debug.Log ("Reached");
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
		// The turn step grows with Time.time, for example 10 degrees per frame at 20 seconds.
		transform.rotation = Quaternion.RotateTowards(transform.rotation, Quaternion.LookRotation(direct), Time.time *.5f);
	}
}
