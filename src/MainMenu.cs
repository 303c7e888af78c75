/*
 * Play loads build index 1, Instr swaps Canvas1 for Canvas2, and Quit exits.
 */
using UnityEngine;

public class MainMenu : MonoBehaviour {

	public GameObject Canvas1;
	public GameObject Canvas2;



	public void Play()
	{
		Application.LoadLevel(1);
	}

	public void Instr()
	{
		Canvas1.active = false;
		Canvas2.active = true;
	}
	public void Quit()
	{
		Application.Quit();
	}
}
