using UnityEngine;

public class Soldier2Lvl4 : MonoBehaviour {
	public Transform SoldiersDest;
	public static float timing;
	public static bool reached2;
	private NavMeshAgent agent;
	// Use this for initialization
	void Start () {
		timing = 0;
		agent = gameObject.GetComponent<NavMeshAgent> ();
		
	}
	
	// Update is called once per frame
	void Update () {
		// timing is static, so it is shared by every instance and Start resets it.
		timing += Time.deltaTime;
		// After 8 seconds this soldier starts moving.
		if(timing>= 8)
			reached2=true;
		
		if (reached2) {
			
			agent.SetDestination (SoldiersDest.transform.position);
			agent.destination = SoldiersDest.transform.position;
		
				}
	// Within 1 unit of the destination it plays the firing animation.
	if (Vector3.Distance (agent.transform.position, SoldiersDest.transform.position) <= 1) {
			
			GetComponent<Animation>().Play("StandingFire");
					
	}
}
}
