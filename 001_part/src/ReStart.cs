using UnityEngine;

public partial class ReStart : MonoBehaviour {
	/// <summary>
	/// OnGUI can run several times per frame, so the button is rebuilt and tested on every call.
	/// </summary>
	void OnGUI (){
		GUI.skin = customGUISkin;
		// Each world unit of horizontal position moves the button 50 pixels; its top edge sits
		// half a texture below centre.
		if(GUI.Button(new Rect((Screen.width/2-texture.width/2)+rigidbody2D.transform.position.x*50, (Screen.height/2+texture.height/2), texture.width, texture.height), texture)){
		}
	}
}
