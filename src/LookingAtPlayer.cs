/*
 * Each frame, turns toward the Player-tagged object on the horizontal plane.
 */
using UnityEngine;

public class LookingAtPlayer : MonoBehaviour {
	Vector3 direct;
	
	void Start () {

		
	}
	
	void Update () {
		
		
		
		LookAtPlayer ();
		
	}
	
	void LookAtPlayer(){
		GameObject target = GameObject.FindGameObjectWithTag("Player");
		direct = target.transform.position - transform.position;
		direct.y = 0;
		// The step limit grows with Time.time: 5 degrees at 10 seconds.
		this.transform.rotation = Quaternion.RotateTowards(transform.rotation, Quaternion.LookRotation(direct), Time.time * 0.5f );
		
	}
}
