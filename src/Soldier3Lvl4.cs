/*
 * Sets reached3 once its own static timer reaches 12 seconds. Its agent heads for SoldiersDest
 * only after Soldier2Lvl4.reached2 is set, and it plays StandingFire within one unit of that
 * point.
 */
using UnityEngine;

public class Soldier3Lvl4 : MonoBehaviour {
	public Transform SoldiersDest;
	public static float timing;
	public static bool reached3;
	private NavMeshAgent agent;
	// Use this for initialization
	void Start () {
		timing = 0;
		agent = gameObject.GetComponent<NavMeshAgent> ();
		
	}
	
	// Update is called once per frame
	void Update () {
		timing += Time.deltaTime;
		if(timing>= 12)
			reached3=true;
		if (Soldier2Lvl4.reached2) {
			
			agent.SetDestination (SoldiersDest.transform.position);
		}
		if (Vector3.Distance (agent.transform.position, SoldiersDest.transform.position) <= 1) {
			
			GetComponent<Animation>().Play("StandingFire");
			timing += Time.deltaTime;
		}
	}
}
