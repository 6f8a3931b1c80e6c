/*
 * Drives a NavMeshAgent to pickOrigin. Within one unit of it, the agent shows the child "Cube" and
 * heads for pickDest, where it stops "WheelsAnim".
 */
using UnityEngine;

public class PickUpMovement : MonoBehaviour {
	public Transform pickOrigin;
	public Transform pickDest;
	public dfPanel Failedpanel;
	private NavMeshAgent agent;

	// Use this for initialization
	void Start () {
		agent = GetComponent<NavMeshAgent> ();
		agent.destination =pickOrigin.transform.position;
			
	}
	// Update is called once per frame
	void Update () {
		// This runs every frame, so the destination is reassigned on each frame spent near the
		// origin.
		if (Vector3.Distance (agent.transform.position, pickOrigin.position) <= 1)
		{
			gameObject.transform.FindChild("Cube").active = true;
			agent.destination =pickDest.transform.position;
		}
		if(Vector3.Distance(agent.transform.position, pickDest.position)<=1)
		{
			GetComponent<Animation>().Stop("WheelsAnim");
		}
	 
			

	}
}
