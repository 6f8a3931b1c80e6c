using UnityEngine;

/// <summary>
/// Empty component; only its presence on an object has any effect.
/// </summary>
public class SoldierScript : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
