/*
 * Draws a button at fixed pixel position (800, 400); clicking loads scene 0.
 */
using UnityEngine;

public class back : MonoBehaviour {

	private void OnGUI()
	{
		if (GUI.Button(new Rect(800, 400, 250, 50), "Назад")) 
		{
			Application.LoadLevel(0);
		}
	}          
}
