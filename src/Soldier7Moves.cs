using UnityEngine;

/// <summary>
/// Enables Soldier7Movement and the NavMeshAgent once soldierDead6 is set.
/// </summary>
public class Soldier7Moves : MonoBehaviour {

	/// <summary>
	/// Static, so it is shared by every instance and by Soldier7Movement.
	/// </summary>
	public static bool soldierDead6;
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {

		if (soldierDead6) {
			gameObject.GetComponent<Soldier7Movement> ().enabled = true;
			gameObject.GetComponent<NavMeshAgent> ().enabled = true;
		}

	}
}
