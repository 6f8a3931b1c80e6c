/*
 * Makes the same timed, jittered, raycast-gated shots at the Player-tagged object, but each bullet
 * spawns at this object's own position with no rotation instead of at the aimed firing point.
 */
using UnityEngine;

public class enemyfiring : MonoBehaviour {

	public GameObject firingpositionmain;
	public GameObject firingposition;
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
		// firetimer is public, so a starting value above zero brings the first shot sooner, and
		// any overshoot past firingdelay is dropped on reset.
		if (firetimer > firingdelay) {
			firetimer = 0f;
			FireBullet();
		}
	}
	public void FireBullet()
	{


		firingpositionmain.transform.LookAt (GameObject.FindGameObjectWithTag ("Player").transform);

		firingposition.transform.Rotate(Random.Range(-accuracy , accuracy),Random.Range(-accuracy , accuracy),0);
		Debug.DrawRay(firingposition.transform.position, firingposition.transform.forward,Color.red,200f);
		RaycastHit hit;
		if(Physics.Raycast(firingposition.transform.position,firingposition.transform.forward,out hit))
		{
			
			Instantiate(bullet,transform.position,Quaternion.identity);
			Debug.Log(hit.transform.name + " Hitted");
		}
		firingposition.transform.localEulerAngles = new Vector3(0f,0f,0f);

	}
}
