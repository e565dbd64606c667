/*
 * Loads the Ready scene while the tap key is held.
 */
using UnityEngine;

public class tapstart : MonoBehaviour {

	public KeyCode tap;
	void Update () {
		if(Input.GetKey(tap)){
		Application.LoadLevel("Ready");
		}
	}
}
