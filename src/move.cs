/*
 * Moves obj along its own axes with WASD at 10 units per second, or 20 with Left Shift, while
 * mouse movement rotates this component's transform from accumulated pitch and yaw.
 */
using UnityEngine;

public class move : MonoBehaviour {

	public GameObject obj;

	private float xRotation;
	private float yRotation;
	private float moveSpeed = 3.0f;

	void Start () 
	{		
	}

	void Update () 
	{
		if (Input.GetKey ("w"))
		{
			// Scaling by deltaTime keeps speed frame-independent, e.g. 10 × 0.02 s moves 0.2
			// units.
			obj.transform.Translate (Vector3.forward * moveSpeed * Time.deltaTime);
		}
		
		if (Input.GetKey ("s")) 
		{
			obj.transform.Translate (-Vector3.forward * moveSpeed * Time.deltaTime);
		}
		
		if (Input.GetKey ("d")) 
		{
			obj.transform.Translate (Vector3.right * moveSpeed * Time.deltaTime);
		}
		
		if (Input.GetKey ("a")) 
		{
			obj.transform.Translate (-Vector3.right * moveSpeed * Time.deltaTime);
		}
		
		// moveSpeed is set every frame, so its initial 3 never takes effect.
		if (Input.GetKey (KeyCode.LeftShift)) 
		{
			moveSpeed = 20;
		} 
		else if (!Input.GetKey (KeyCode.LeftShift)) 
		{
			moveSpeed = 10;
		}
		
		xRotation = Mathf.Clamp(xRotation, -90.0f, 90.0f);
		xRotation -= Input.GetAxis ("Mouse Y");
		yRotation += Input.GetAxis ("Mouse X");
		transform.rotation = Quaternion.Euler (xRotation, yRotation, 0f);
	}
}
