/*
 * While F1, F2 or F3 is held, enables BlockSpawn, SpawnBlock1 or Block2 on col respectively and
 * disables the other two, choosing which prefab Q places.
 */
using UnityEngine;

public class ChangeColor : MonoBehaviour {
	
	public GameObject col;
	
		void Update () 
	{
		if (Input.GetKey (KeyCode.F1)) 
		{
			col.GetComponent <BlockSpawn>().enabled = true;
			col.GetComponent <SpawnBlock1>().enabled = false;
			col.GetComponent <Block2>().enabled = false;
		}
		
		if (Input.GetKey (KeyCode.F2)) 
		{
			col.GetComponent <BlockSpawn>().enabled = false;
			col.GetComponent <SpawnBlock1>().enabled = true;
			col.GetComponent <Block2>().enabled = false;
		}
		
		// This check runs last, so holding F1 and F3 together leaves Block2 enabled.
		if (Input.GetKey (KeyCode.F3)) 
		{
			col.GetComponent <BlockSpawn>().enabled = false;
			col.GetComponent <SpawnBlock1>().enabled = false;
			col.GetComponent <Block2>().enabled = true;
		}
	}
}
