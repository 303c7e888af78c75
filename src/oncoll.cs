using UnityEngine;

public class oncoll : MonoBehaviour {

	void OnCollisionEnter (Collision items) 
	{
		print (items.gameObject.name);
		if (items.gameObject.name == "key")
		{
			print ("+");
			if (items.gameObject.name == "key")
			{
				items.gameObject.GetComponent <Rigidbody>().isKinematic = true;
			} 
			GameObject.Find ("door").transform.Translate (new Vector3 (-3.238f, 10000, -1.692f));
		} 
		else 
		{
			print ("-");
		}
	}
}
