/*
 * Once Soldier6Lvl44.reached6 is set, the agent marches to SoldiersDest and plays standing fire
 * within one unit of it. After 28 s of timing it raises reached7, which Soldier8Lvl44 waits on.
 */
using UnityEngine;

public class Soldier7Lvl44 : MonoBehaviour {

	public Transform SoldiersDest;
	public static float timing;

	NavMeshAgent agent;
	public static bool reached7;

	void Start () {
		timing = 0;

		agent = gameObject.GetComponent<NavMeshAgent> ();


	}

	// Update is called once per frame
	void Update () {
		// timing is static, so every instance adds its frame time to one shared total.
		timing += Time.deltaTime;
		if (timing >= 28f)
		{
			reached7 = true;
		}


		if (Soldier6Lvl44.reached6) {
			agent.SetDestination (SoldiersDest.transform.position);

		}

		if (Vector3.Distance (agent.transform.position, SoldiersDest.transform.position) <= 1) {
			GetComponent<Animation> ().Play ("StandingFire");

		}

	}
}
