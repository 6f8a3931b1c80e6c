using UnityEngine;

/// <summary>
/// Faces the player and enables enemyfires while the Cube child of the hilux-tagged object is
/// active.
/// </summary>
public class SoldierOnVehicle : MonoBehaviour
{

	// Use this for initialization
	void Start ()
	{
		
	}
	
	// Update is called once per frame
	void Update ()
	{

		// Finds the truck every frame; throws if no object carries the hilux tag.
		if(GameObject.FindGameObjectWithTag ("hilux").transform.FindChild("Cube").active == true)
		{
			transform.LookAt (GameObject.Find ("Player").transform);
			GetComponent<Animation>().Play("StandingFire");
			gameObject.GetComponent <enemyfires> ().enabled = true;

		}

		
	}
}
