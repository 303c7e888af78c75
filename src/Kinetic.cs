/*
 * Z makes the three assigned cubes' Rigidbodies kinematic, freezing them against physics, and X
 * hands them back to the simulation.
 */
using UnityEngine;

public class Kinetic : MonoBehaviour {

	public GameObject cubic1;
	public GameObject cubic2;
	public GameObject cubic3;
	
	void Update () 
	{
		if (Input.GetKeyUp (KeyCode.Z))
		{
			cubic1.GetComponent <Rigidbody>().isKinematic = true;
			cubic2.GetComponent <Rigidbody>().isKinematic = true;
			cubic3.GetComponent <Rigidbody>().isKinematic = true;
		}
		if (Input.GetKeyUp (KeyCode.X)) 
		{
			cubic1.GetComponent <Rigidbody>().isKinematic = false;
			cubic2.GetComponent <Rigidbody>().isKinematic = false;
			cubic3.GetComponent <Rigidbody>().isKinematic = false;
		}
	}
}
