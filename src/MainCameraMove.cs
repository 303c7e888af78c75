/*
 * Flies the attached camera with WASD at 3 units per second, or 6 with Left Shift, and rebuilds
 * its rotation each frame from pitch and yaw accumulated from mouse movement.
 */
using UnityEngine;

public class MainCameraMove : MonoBehaviour {
	
	private Camera moveCamera;
	private float  xRotation;
	private float  yRotation;
	private float  moveSpeed = 3.0f;
	
	void Start () 
	{
		moveCamera = GetComponent<Camera> ();
	}
	
	void Update () 
	{
		if (Input.GetKey ("w")) 
		{
			// Translate moves along the camera's own axes, so forward follows where it looks.
			moveCamera.transform.Translate (Vector3.forward * moveSpeed * Time.deltaTime);
		}
		
		if (Input.GetKey ("s")) 
		{
			moveCamera.transform.Translate (-Vector3.forward * moveSpeed * Time.deltaTime);
		}
		
		if (Input.GetKey ("d")) 
		{
			moveCamera.transform.Translate (Vector3.right * moveSpeed * Time.deltaTime);
		}
		
		if (Input.GetKey ("a")) 
		{
			moveCamera.transform.Translate (-Vector3.right * moveSpeed * Time.deltaTime);
		}
		
		if (Input.GetKey (KeyCode.LeftShift)) 
		{
			moveSpeed = 6;
		} 
		else if (!Input.GetKey (KeyCode.LeftShift)) 
		{
			moveSpeed = 3;
		}
		
		// Pitch is held near -90 to 90 degrees; the clamp applies to the previous frame's value.
		xRotation = Mathf.Clamp(xRotation, -90.0f, 90.0f);
		// Subtracting Mouse Y makes moving the mouse up tilt the view up, since positive X
		// rotation pitches down.
		xRotation -= Input.GetAxis ("Mouse Y");
		yRotation += Input.GetAxis ("Mouse X");
		transform.rotation = Quaternion.Euler (xRotation, yRotation, 0f);
	}
}
