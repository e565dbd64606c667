using UnityEngine;

public class FoxMoveFinal : MonoBehaviour {
	public static bool gameOver;
	public bool finalscreen;
	
	// Update is called once per frame
	void Update () {
		Vector2 velocity = rigidbody2D.velocity;
		// Once a crash sets gameOver, slides right at 20 units per second until x reaches 0, then
		// holds still.
		if(gameOver && this.rigidbody2D.transform.position.x < 0){
			velocity.x = 20;
			rigidbody2D.velocity = velocity;
			finalscreen = true;
		}else{
			velocity.x = 0;
			rigidbody2D.velocity = velocity;
		}
	}
}
