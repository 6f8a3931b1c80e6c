/*
 * Fires at the Player-tagged object every firingdelay seconds. FireBullet aims firingpositionmain
 * at it and jitters firingposition by up to ±accuracy degrees in pitch and yaw. A bullet spawns
 * along that line only when a raycast from there hits a collider.
 */
using UnityEngine;

public class enemyfires : MonoBehaviour {

	public  GameObject firingpositionmain;
	public  GameObject firingposition;
    public GameObject target;
	public float firingdelay;
	public float firetimer;
	public float accuracy;
	public GameObject bullet;
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		firetimer += Time.deltaTime;
		if (firetimer > firingdelay) {
			firetimer = 0f;
			FireBullet();
		}
	}
	public void FireBullet()
	{
		target = GameObject.FindGameObjectWithTag ("Player");
		firingpositionmain.transform.LookAt (target.transform);
		firingposition.transform.Rotate(Random.Range(-accuracy , accuracy),Random.Range(-accuracy , accuracy),0);
		Debug.DrawRay(firingposition.transform.position, firingposition.transform.forward,Color.red,200f);
		RaycastHit hit;
		if(Physics.Raycast(firingposition.transform.position,firingposition.transform.forward,out hit))
		{
			
			Instantiate(bullet,firingposition.transform.position,firingposition.transform.rotation);
			firingposition.transform.localEulerAngles = new Vector3(0f,0f,0f);
			Debug.Log(hit.transform.name + " Hitted");
		}
		// Clearing the local rotation stops each shot's random turn from adding to the next.
		firingposition.transform.localEulerAngles = new Vector3(0f,0f,0f);

	}
}
