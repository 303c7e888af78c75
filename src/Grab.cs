/*
 * Holds and throws Items-tagged objects. While E is held, a centre ray up to 4 units picks an
 * item, whose velocity is then steered toward slot each frame. A left click throws it with force
 * 700 and blocks grabbing for TakeEnabledTime seconds.
 */
using UnityEngine;

public class Grab : MonoBehaviour {



	public bool Take;	
	public bool TakeEnabled;
	public float TakeEnabledTime = 1.0f;
	
	public Transform slot;
	
	/// <summary>
	/// Kept as a field so the held item and throw point come from the raycast that started the
	/// grab.
	/// </summary>
	private RaycastHit hit;
	private Transform Item;
	private float TempTime;
	
	void Start () 
	
	{
		Take = false;
		TakeEnabled = true;
	}

	void Update () 
	{
		Ray ray = Camera.main.ViewportPointToRay(new Vector3(0.5f, 0.5f, 0));
		if (Input.GetKey (KeyCode.E) && TakeEnabled == true)
		{
			if(Take == false)
			{
				if(Physics.Raycast(ray, out hit, 4))
				{
					if(hit.transform.CompareTag("Items"))
					{
						Take = true;
						Item = hit.transform;
					}
				}
				else
				{
					Take = false;
				}
			}
		}
		else 
		{
			Take = false;
		}
		
		if (Take) 
		{
			// Velocity grows with distance, e.g. 0.5 units from slot gives 10 units per second
			// toward it.
			Item.GetComponent <Rigidbody>().velocity = (slot.position - hit.transform.position) * 20;
		}
		if (Take && Input.GetMouseButtonDown (0))
		{
			Take = false;
			TakeEnabled = false;
			TempTime = 0;
			hit.rigidbody.AddForceAtPosition(transform.TransformDirection(Vector3.forward) * 700, hit.point);
		}
		
		// TempTime counts the cooldown up to TakeEnabledTime.
		if (TempTime < TakeEnabledTime && TakeEnabled == false) 
		{
			TempTime += Time.deltaTime;
		} 
		else 
		{
			TakeEnabled = true;
		}
	}
}
