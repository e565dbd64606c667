/*
 * Draws a centered texture button each GUI pass; clicking it loads the "Ready" scene.
 */
using UnityEngine;

public class Start : MonoBehaviour {
	public Texture2D texture;
	public GUISkin customGUISkin;
	
	void OnGUI (){
		GUI.skin = customGUISkin;
		// Subtracting half the texture size centers the button on the screen.
		if(GUI.Button(new Rect(Screen.width/2-texture.width/2, Screen.height/2-texture.height/2, texture.width, texture.height), texture)){
			Application.LoadLevel("Ready");
		}
	}
}
