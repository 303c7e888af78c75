/*
 * Shows Canvas1 and hides Canvas2 when back1 is called, reversing MainMenu.Instr.
 */
using UnityEngine;

public class Back : MonoBehaviour {

	public GameObject Canvas1;
	public GameObject Canvas2;

	public void back1() 
	{
		Canvas1.active = true;
		Canvas2.active = false;
	}
}
