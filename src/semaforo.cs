/*
 * Scrolls left at the shared speed. When Fox passes, it scores a point, plays a sound and jumps
 * 4.3 units right at y 2.
 */
using UnityEngine;

public class semaforo : MonoBehaviour {

	public bool puto = true;
	public AudioClip pass;
	
	public static float speed = -3;
	void  OnTriggerEnter2D  (Collider2D hitInfo  ){
			if (hitInfo.name == "Fox") {
			GameManager.scoreUp();
			audio.PlayOneShot(pass);
				this.transform.position = new Vector2(this.transform.position.x + 4.3f, 2);
		}
	}
	void Update () {
		Vector2 velocity = rigidbody2D.velocity;
		velocity.x = speed;
		rigidbody2D.velocity = velocity;
	}
}
