/*
 * Scrolls the ground left at the shared speed and wraps it from x below -4.25 back to 7.4. When
 * the object named Fox touches it, it plays a sound, halts the movers and flags game over.
 * resetGame restores all of this and reloads the Ready scene.
 */
using UnityEngine;

public class Ground : MonoBehaviour {

	public static float speed = -3;
	public AudioClip slapSound;
	
	void  OnTriggerEnter2D  ( Collider2D  hitInfo  ){
		if (hitInfo.name == "Fox") {
			audio.PlayOneShot(slapSound);
			stopGame();
			ScoreFinal.gameOver = true;
			FoxMoveFinal.gameOver = true;
			
		}
	}
	public void stopGame(){
		TubesD.speed = 0;
		Ground.speed = 0;
		semaforo.speed = 0;
		Player.live = false;
		// Moving the score label 500 pixels left takes it off screen while the final panel shows.
		GameManager.xScore = 500;
		semaforo.speed = 0;
	}
	public static void resetGame(){
		TubesD.speed = -3;
		Ground.speed = -3;
		Player.live = true;
		GameManager.score = 0;
		semaforo.speed = -3;
		ScoreFinal.gameOver = false;
		FoxMoveFinal.gameOver = false;
		GameManager.xScore = 0;
		medallas.oro = medallas.plata = medallas.cobre = -20;
		Application.LoadLevel("Ready");
	
	}
	void Update () {
		if(this.transform.position.x < -4.25f){
			this.transform.position = new Vector2(7.4f, -4);
		}
		Vector2 velocity = rigidbody2D.velocity;
		velocity.x = speed;
		rigidbody2D.velocity = velocity;
	}
}
