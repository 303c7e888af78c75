/*
 * Logs each colliding object's name; a collision with key makes it kinematic and moves the door
 * object by a large offset.
 */
using UnityEngine;

public class oncoll : MonoBehaviour {

	void OnCollisionEnter (Collision collision) 
	{
		print (collision.gameObject.name);
		if (collision.gameObject.name == "key")
		{
			print ("+");
			if (collision.gameObject.name == "key")
			{
				collision.gameObject.GetComponent <Rigidbody>().isKinematic = true;
			} 
			GameObject.Find ("door").transform.Translate (new Vector3 (-3.238f, 10000, -1.692f));
		} 
		else 
		{
			print ("-");
		}
	}
}
