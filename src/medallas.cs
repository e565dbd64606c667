/*
 * Each frame, copies the sort order for the medal named by this object. The -20 default keeps a
 * medal below other sprites until ScoreFinal sets 5.
 */
using UnityEngine;

public class medallas : MonoBehaviour {
	public static int oro = -20;
	public static int plata = -20;
	public static int cobre = -20;
	
	// Update is called once per frame
	void Update () 
			{
		if(this.gameObject.name == "mdlcobre"){
			gameObject.renderer.sortingOrder = medallas.cobre;
		}
		if(this.gameObject.name == "mdloro"){
			gameObject.renderer.sortingOrder = medallas.oro;
		}
		if(this.gameObject.name == "mdlplata"){
			gameObject.renderer.sortingOrder = medallas.plata;
		}
			
			}
}
