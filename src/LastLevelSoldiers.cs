using UnityEngine;

public class LastLevelSoldiers : MonoBehaviour {

	public Transform SoldiersDest;

	/// <summary>
	/// These are static, so they survive scene reloads: the menus reset reached1, and Start the
	/// firing time.
	/// </summary>
	public static float timing = 0f;
	public static bool reached1 = false;

	NavMeshAgent agent;

	void Start () {
		timing = 0;

		agent = this.gameObject.GetComponent<NavMeshAgent> ();
		agent.SetDestination (SoldiersDest.transform.position);
		
	}

	void Update () {

		// Once this soldier has stood firing for 4 seconds in total, reached1 is raised.
		if (timing >= 4) {
			reached1 = true;
		}

		// A soldier within 1 unit of its destination starts firing and adds to its firing time.
		if (Vector3.Distance (agent.transform.position, SoldiersDest.transform.position) <= 1) {

			this.gameObject.GetComponent<enemyfires> ().enabled = true;
			GetComponent<Animation> ().Play ("StandingFire");

			timing += Time.deltaTime;
		}	
	}	
}
