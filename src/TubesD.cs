/*
 * Scrolls a tube pair left at the shared speed. At start, and each time it passes -4.3 and wraps
 * back to x 4.3, it picks a random height between 4.3 and 7.6.
 */
using UnityEngine;

public class TubesD : MonoBehaviour {
	public static float speed = -3;
	void Start(){
		Vector3 position = this.transform.position;
		position.y  = Random.Range(4.3f, 7.6f);
		this.transform.position = position;
	}
	void Update () {
		if(this.transform.position.x < -4.3f){
			this.transform.position = new Vector2(4.3f, Random.Range(4.3f, 7.6f));
		}
		Vector2 velocity = rigidbody2D.velocity;
		velocity.x = speed;
		rigidbody2D.velocity = velocity;
	}
}
