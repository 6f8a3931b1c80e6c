/*
 * Sends the agent to SoldiersDest when Soldier7Lvl44.reached7 or its own reached8 is set, and
 * fires once it stands at the destination.
 */
using UnityEngine;

public class Soldier8Lvl44 : MonoBehaviour {

	public Transform SoldiersDest;
	public static  float timing;
	NavMeshAgent agent;
	public static bool reached8;

	void Start () {
		timing = 0;
		agent = gameObject.GetComponent<NavMeshAgent> ();

	}
	
	// Update is called once per frame
	void Update () {




		if (timing >= 32f)
		{
			reached8 = true;
		}

		if (Soldier7Lvl44.reached7 || reached8 ) {
			agent.SetDestination (SoldiersDest.transform.position);

		}

		if (Vector3.Distance (agent.transform.position, SoldiersDest.transform.position) <= 1) {
			GetComponent<Animation> ().Play ("StandingFire");
			gameObject.GetComponent<enemyfires> ().enabled = true;

			// timing advances only while within one unit of SoldiersDest, so reached8 is raised
			// after 32 seconds spent there.
			timing += Time.deltaTime;

		}

	}
}
