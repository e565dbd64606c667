/*
 * Draws a centered restart button that follows this object's x times 100 pixels and calls
 * Ground.resetGame when clicked.
 */
using UnityEngine;

public class ReStart : MonoBehaviour {
	public Texture2D texture;
	public GUISkin customGUISkin ;
	
	void OnGUI() {
		GUI.skin = customGUISkin;
		if (GUI.Button(new Rect(Screen.width/2-texture.width/2 + this.rigidbody2D.transform.position.x *100, Screen.height/2 + texture.height/2, texture.width, texture.height), texture)){
		Ground.resetGame();
		}
	    
	  }
}
