using UnityEngine;

public class SpawnBlock1 : MonoBehaviour {

	public GameObject BigCube;
	
	void Start () 
	
	{
		Cursor.visible = false;
	}
	
	void Update () 
	{
		Ray ray = Camera.main.ViewportPointToRay(new Vector3(0.5f, 0.5f, 0));
		RaycastHit hit;
		
		if(Physics.Raycast (ray, out hit, 10) && hit.collider.tag == "Items") 
		{
			if (Input.GetKeyUp (KeyCode.Q)) 
			{
				Vector3 place = hit.collider.transform.position;
				place += hit.normal;
				// The hit normal puts BigCube against the aimed face rather than overlapping it.
				Instantiate (BigCube, place, Quaternion.identity);
			}
			
			// G removes any aimed Items object, not only BigCube instances.
			if (Input.GetKeyUp (KeyCode.G)) 
			{
				Destroy (hit.collider.gameObject);

            }
		}

		else if(Physics.Raycast (ray, out hit, 10) && hit.collider.name == "Terrain") 
		{
			if (Input.GetKeyUp (KeyCode.Q)) 
			{
				Vector3 place = hit.point;
				// Terrain placements snap to whole units, e.g. (1.5, 0.4, -2.6) becomes (2, 0,
				// -3).
				place.y = Mathf.Round(place.y);
				place.x = Mathf.Round(place.x);
				place.z = Mathf.Round(place.z);
				Instantiate (BigCube, place, Quaternion.identity);
			}
		}
	}
}
