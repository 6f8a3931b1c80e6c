/*
 * Sets reached6 at 24 seconds on its static timer. It moves toward SoldiersDest when
 * Soldier5Lvl44.reached5 or its own reached6 is set, and plays StandingFire within one unit.
 */
using UnityEngine;

public class Soldier6Lvl44 : MonoBehaviour {
	public Transform SoldiersDest;
	public static float timing;
	public static bool reached6;
	private NavMeshAgent agent;
	// Use this for initialization
	void Start () {
		timing = 0;
		agent = gameObject.GetComponent<NavMeshAgent> ();
		
	}
	
	// Update is called once per frame
	void Update () {
		timing += Time.deltaTime;
		if(timing>= 24)
			reached6=true;
		if (Soldier5Lvl44.reached5 || reached6) {
			
			agent.SetDestination (SoldiersDest.transform.position);
		}
		if (Vector3.Distance (agent.transform.position, SoldiersDest.transform.position) <= 1) {
			
			GetComponent<Animation>().Play("StandingFire");
		}
	}
}
