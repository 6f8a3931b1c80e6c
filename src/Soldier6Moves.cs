using UnityEngine;

/// <summary>
/// Enables the movement script and its NavMeshAgent once the static soldierDead5 flag is set.
/// </summary>
public class Soldier6Moves : MonoBehaviour {
	/// <summary>
	/// Static, so every instance and Soldier6Movement read the same flag.
	/// </summary>
	public static bool soldierDead5;

	// Use this for initialization
	void Start () {

	}
	
	// Update is called once per frame
	void Update () {

		if (soldierDead5) {
			gameObject.GetComponent<Soldier6Movement> ().enabled = true;
			gameObject.GetComponent<NavMeshAgent> ().enabled = true;
		}

	}
}
