/*
 * Sets reached5 at 20 seconds on its static timer. Movement toward SoldiersDest waits for
 * Soldier4Lvl4.reached4 alone, and StandingFire plays within one unit.
 */
using UnityEngine;

public class Soldier5Lvl44 : MonoBehaviour {
	public Transform SoldiersDest;
	public static float timing;
	public static bool reached5;
	private NavMeshAgent agent;
	// Use this for initialization
	void Start () {
		timing = 0;
		agent = gameObject.GetComponent<NavMeshAgent> ();
		
	}
	
	// Update is called once per frame
	void Update () {
		timing += Time.deltaTime;
		if(timing>= 20)
			reached5=true;
		if (Soldier4Lvl4.reached4) {
			
			agent.SetDestination (SoldiersDest.transform.position);
		}
		if (Vector3.Distance (agent.transform.position, SoldiersDest.transform.position) <= 1) {
			
			GetComponent<Animation>().Play("StandingFire");
			
		}
	}
}
