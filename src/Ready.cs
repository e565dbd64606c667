using UnityEngine;
using System.Collections;

public class Ready : MonoBehaviour {

	// Use this for initialization
	IEnumerator  Start () {
		// Holds the "Ready" scene for one second before the game scene loads.
		yield return new WaitForSeconds(1);
		Application.LoadLevel("game");
	}
	
}
