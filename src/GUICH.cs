/*
 * Draws CrossHair as a 2 by 2 pixel square whose top-left corner sits at the screen centre.
 */
using UnityEngine;

public class GUICH : MonoBehaviour {
	public Texture2D CrossHair;
	void Start () {
	
	}
	
	void Update () {
	
	}
	
	void OnGUI(){
		
		GUI.DrawTexture (new Rect(Screen.width/2, Screen.height/2, 2,2), CrossHair);
	}
}
