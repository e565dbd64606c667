/*
 * Sets the shared static speeds and flags that each scrolling object reads at scene start. When
 * the object named "Fox" enters the trigger, it plays a sound and zeroes those speeds, but leaves
 * the final-screen gameOver flags unset.
 */
using UnityEngine;

public class Tubes : MonoBehaviour {
	public AudioClip slapSound;
	
	void Start () {
		// Sets Player.speed to 6 for this scene; the flap pushes velocity.y by that value.
		StartGame();
	}
	void  OnTriggerEnter2D  (Collider2D hitInfo  ){
			if (hitInfo.name == "Fox") {
			audio.PlayOneShot(slapSound);
			stopGame();
			
		}
	}
	public void stopGame(){
		TubesD.speed = 0;
		Ground.speed = 0;
		semaforo.speed = 0;
		Player.live = false;
		GameManager.xScore = 500;
		semaforo.speed = 0;
		
	}
	/// <summary>
	/// Repeats StartGame's reset, without Player.speed or eulerAng, then reloads the "game" scene.
	/// </summary>
	public void resetGame(){
		TubesD.speed = -3;
		Ground.speed = -3;
		Player.live = true;
		GameManager.score = 0;
		semaforo.speed = -3;
		Application.LoadLevel("game");
	}
	public void StartGame(){
		TubesD.speed = -3;
		Ground.speed = -3;
		Player.live = true;
		GameManager.score = 0;
		semaforo.speed = -3;
		Player.speed = 6;
		Player.eulerAng = -2;
	
	}
}
