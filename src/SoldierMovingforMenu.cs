/*
 * Walks the soldier to soldOrigin, then shoots Max once. After Max is destroyed it walks to
 * soldDest, and three seconds later Delay swaps lookingCamera for FPSCam. From then on
 * SoldierMoving and the HUD are switched on every frame.
 */
using UnityEngine;
using System.Collections;

public class SoldierMovingforMenu : MonoBehaviour {

	public Transform soldOrigin;
	public Transform soldDest;
	public GameObject Max;
	NavMeshAgent agent;
	public static bool hasReached;
	public Camera FPSCam;
	public Camera lookingCamera;
	public static bool maxDead;
	bool nullMax;
	public dfPanel HUDPanel;
	public dfButton skipButton;


	// Use this for initialization
	void Start () {

		agent = GetComponent<NavMeshAgent> ();
		GetComponent<Animation>().Play("RelaxedWalk");
		agent.destination = soldOrigin.transform.position;

	
	}
	
	// Update is called once per frame
	void Update () {
		if (Vector3.Distance (agent.transform.position, soldOrigin.position) <= 1) {
			hasReached = true;
		}
		if (hasReached) {
			// maxDead guards the single shot. SoldierMoving sets it back to false, which lets this
			// branch fire again.
			if (Max!=null && maxDead == false) {
				maxDead = true;
				transform.LookAt (Max.transform);
				GetComponent<Animation>().Play("StandingFire");
				gameObject.SendMessage("FireBullet");	

			}
			else if(Max == null  &&  nullMax == false){
				nullMax = true;
				agent.destination = soldDest.transform.position;
				GetComponent<Animation>().Play("RelaxedWalk");
				StartCoroutine (Delay());
			}
		
		}
		if (FPSCam.active == true) {
			gameObject.GetComponent<SoldierMoving> ().enabled = true;
			HUDPanel.IsVisible = true;
		}
	}
	public IEnumerator Delay()
	{
		yield return new WaitForSeconds (3f);
		lookingCamera.enabled = false;
		FPSCam.enabled = true;
		FPSCam.active = true;
		Debug.Log ("Yes.."+ FPSCam);

	}
}
