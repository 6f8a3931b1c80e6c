/*
 * Has empty Start and Update methods, so adding it to an object changes nothing.
 */
using UnityEngine;

public class MaxMovement : MonoBehaviour {

	
	void Start () {
	
	}

	void Update () {
	
	}
}
