/*
 * Patrols the agent between soldOrigin and soldDestination. Once Gun.hasShot is set it runs to
 * soldDestination2 at speed 3. After it arrives, hasReached latches true, and every later frame it
 * faces the object named Player and fires.
 */
using UnityEngine;

public class SoldierMoving : MonoBehaviour {

	public Transform soldOrigin;
	public Transform soldDestination;
	public Transform soldDestination2;
	NavMeshAgent agent;

	public bool hasReached;



	// Use this for initialization
	void Start () {
		agent = GetComponent<NavMeshAgent> ();
		GetComponent<Animation>().Play("RelaxedWalk");
		agent.destination = soldOrigin.transform.position;

	}
	
	// Update is called once per frame
	void Update () {
		if (Vector3.Distance(agent.transform.position, soldOrigin.transform.position) <= 1) {
			agent.destination = soldDestination.transform.position;
			Debug.Log ("Origin reached");
		}
		if (Vector3.Distance (agent.transform.position, soldDestination.position) <= 1) {
			agent.destination = soldOrigin.transform.position;
			Debug.Log ("Dest reached");
		}
		// This is checked after the patrol tests, so it overrides their destination in the same
		// frame.
		if (Gun.hasShot) {
			agent.destination = soldDestination2.transform.position;
			GetComponent<Animation> ().Play ("Run");
			agent.speed = 3f;
		}

		if (Vector3.Distance (agent.transform.position, soldDestination2.transform.position) <= 1) {
			hasReached = true;
		}
		if (hasReached) {
			SoldierMovingforMenu.maxDead = false;
			transform.LookAt (GameObject.Find ("Player").transform);
			GetComponent<Animation> ().Play ("StandingFire");
			// SendMessage calls every FireBullet method on this object's components, so a shot is
			// requested on each frame.
			gameObject.SendMessage ("FireBullet");



		}
	}

}
