/*
 * Freezes the scrollers and the fox's jump speed and tilt on start. When Fox touches it, it does
 * the same again, clears the score and plays a sound. resetGame reloads the game scene.
 */
using UnityEngine;

public class TubesStart : MonoBehaviour {
	public AudioClip slapSound;
	void Start () {
		stopGame();
	}
	void  OnTriggerEnter2D  (Collider2D hitInfo  ){
			if (hitInfo.name == "Fox") {
			GameManager.score = 0;
			audio.PlayOneShot(slapSound);
			stopGame();
		}
	}
	public void stopGame(){
		TubesD.speed = 0;
		semaforo.speed = 0;
		Player.live = false;
		semaforo.speed = 0;
		Player.speed = 0;
		Player.eulerAng = 0;
		
	}
	public void resetGame(){
		TubesD.speed = -3;
		Ground.speed = -3;
		Player.live = true;
		GameManager.score = 0;
		semaforo.speed = -3;
		Application.LoadLevel("game");
	}
	
}
