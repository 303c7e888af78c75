/*
 * While Escape is held, disables player movement and all three block scripts, and shows Canvas1
 * and the cursor. On other frames, movement returns and both are hidden.
 */
using UnityEngine;

public class EscMenu : MonoBehaviour {

	public GameObject Canvas1;
	public GameObject pers;
	public GameObject camera;
		
	void Update () 
	{
		if (Input.GetKey (KeyCode.Escape)) 
		{
			pers.GetComponent <move>().enabled = false;
			camera.GetComponent <BlockSpawn>().enabled = false;
			camera.GetComponent <SpawnBlock1>().enabled = false;
			camera.GetComponent <Block2>().enabled = false;
			Canvas1.active = true;
			Cursor.visible = true;
		} 
		else 
		{
			// Block scripts stay off after Escape until a ChangeColor key enables one.
			pers.GetComponent <move>().enabled = true;
			Canvas1.active = false;
			Cursor.visible = false;
		}
	}
}
