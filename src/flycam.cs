/*
 * A free-fly camera: mouse axes steer yaw and clamped pitch, and movement keys translate it, with
 * Shift for fast and Ctrl for slow. Q and E climb and descend, C saves a numbered screenshot, and
 * P toggles both game time and this camera.
 */
using UnityEngine;

public class flycam : MonoBehaviour 
{

	private float rotationX;
	private float rotationY;
	public float cameraSensitivity = 90;
	public float climbSpeed = 4;
	public float normalMoveSpeed = 10;
	public float slowMoveFactor = 0.25f;
	public float fastMoveFactor = 3;

	public static int counter = 0;
	void Start () 
	{
	}


	void Update () 
	{
		if(Input.GetKeyDown(KeyCode.C))
		{
			// counter is static and post-incremented, so files are numbered from 0.png upward. The
			// factor 10 asks for ten times the screen resolution.
			Application.CaptureScreenshot("C:\\Users\\PlayerOne\\Desktop\\Screens\\" + counter++ + ".png",10);
		}
		if (Input.GetKeyDown (KeyCode.P)) {
		
			// Any nonzero timeScale becomes 0 and 0 becomes 1. When enabled, the camera gets depth
			// 4, so it draws over lower-depth cameras.
			Time.timeScale = (Time.timeScale == 0) ? 1 : 0;
			GetComponent<Camera> ().enabled = !GetComponent<Camera> ().enabled;
			GetComponent<Camera> ().depth = GetComponent<Camera> ().enabled ? 4 : 0;
		}


		rotationX += Input.GetAxisRaw ("Mouse X") * cameraSensitivity * 0.1f;
		rotationY += Input.GetAxisRaw ("Mouse Y") * cameraSensitivity * 0.1f;
		// At the default sensitivity of 90, each raw mouse unit adds 9 degrees.
		rotationY = Mathf.Clamp (rotationY, -90, 90);

		transform.localRotation = Quaternion.AngleAxis (rotationX, Vector3.up);
		transform.localRotation *= Quaternion.AngleAxis (rotationY, Vector3.left);

		// Steps are per frame, not time-scaled, so the camera still moves while the game is
		// paused. A full axis moves 1 unit forward and 2 sideways normally, 3 with Shift and 0.25
		// with Ctrl.
		if ((Input.GetKey (KeyCode.LeftShift)) || (Input.GetKey (KeyCode.RightShift))) {
			transform.position += transform.forward * (normalMoveSpeed * fastMoveFactor) * Input.GetAxisRaw ("Vertical") * 0.1f;
			transform.position += transform.right * (normalMoveSpeed * fastMoveFactor) * Input.GetAxisRaw ("Horizontal") * 0.1f;
		}
		else if((Input.GetKey (KeyCode.LeftControl)) || (Input.GetKey (KeyCode.RightControl)))
		{
			transform.position += transform.forward * (normalMoveSpeed * slowMoveFactor) * Input.GetAxisRaw("Vertical") * 0.1f;
			transform.position += transform.right * (normalMoveSpeed * slowMoveFactor) * Input.GetAxisRaw("Horizontal") * 0.1f;		
		}
		else
		{
			transform.position += transform.forward * normalMoveSpeed * Input.GetAxisRaw("Vertical") * 0.1f;
			transform.position += transform.right * normalMoveSpeed * Input.GetAxisRaw("Horizontal") * 0.2f;
		}


		if (Input.GetKey (KeyCode.Q)) 
		{
			transform.position += transform.up * climbSpeed * 0.2f;

		}
		if (Input.GetKey (KeyCode.E)) 
		{
		
			transform.position -= transform.up * climbSpeed * 0.1f;
		}
		if (Input.GetKeyDown(KeyCode.End))
		{
			

		}
	}
}
