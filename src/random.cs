/*
 * Sets a shared random height between 8.4 and 12.4 on request.
 */
using UnityEngine;

public class random : MonoBehaviour {
	public static float randY;
	public static void randYGen(){
		randY = Random.Range(8.4f,12.4f);
	}

}
