/*
 * Backmenu replaces the current scene with the scene at build index 0.
 */
using UnityEngine;

public class BackTomenu : MonoBehaviour {

	public void Backmenu()
	{
		Application.LoadLevel(0);
	}
}
