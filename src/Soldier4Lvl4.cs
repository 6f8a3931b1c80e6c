/*
 * Sets reached4 at 16 seconds on its static timer. It moves toward SoldiersDest when either
 * Soldier3Lvl4.reached3 or its own reached4 is set, and plays StandingFire within one unit.
 */
using UnityEngine;

public class Soldier4Lvl4 : MonoBehaviour {
	public Transform SoldiersDest;
	public static float timing;
	public static bool reached4;
	private NavMeshAgent agent;
	// Use this for initialization
	void Start () {
		timing = 0;
		agent = gameObject.GetComponent<NavMeshAgent> ();
		
	}
	
	// Update is called once per frame
	void Update () {
		timing += Time.deltaTime;
		if(timing>= 16)
			reached4=true;
		if (Soldier3Lvl4.reached3 || reached4) {
			
			agent.SetDestination (SoldiersDest.transform.position);
		}
		if (Vector3.Distance (agent.transform.position, SoldiersDest.transform.position) <= 1) {
			
			GetComponent<Animation>().Play("StandingFire");
		}
	}
}
