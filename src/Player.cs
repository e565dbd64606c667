/*
 * Handles the fox's flap. A key press sets vertical velocity to speed, tilts the sprite to 44
 * degrees and starts the jump animation. After timeJump frames, velocity turns to -speed.
 */
using UnityEngine;

public class Player : MonoBehaviour {
	public KeyCode moveUp;
	public int count;
	public int timeJump = 10;
	public bool flag = true;
	public Animator animator;
	public int countAnimation = 50;
	public int timeBurst;
	public AudioClip jumpSound;
	public static float speed = -5;
	public static bool live = true;
	public static int eulerAng = -2;
	public static bool burst;



	void Update () {
		Vector2 velocity;
		// Only a press while flag is true counts, and only key release resets flag, so holding the
		// key gives a single jump.
		if(Input.GetKey(moveUp) && flag && live){
			countAnimation = 0;
			audio.PlayOneShot(jumpSound);
			Vector3 angles = this.transform.eulerAngles;
			angles.z = 44;
			this.transform.eulerAngles = angles;
			animator.SetInteger("Stay", 0);
			animator.SetInteger("Jump", 1);
			animator.SetInteger("Animation", 0);
			velocity = rigidbody2D.velocity;
			velocity.y  = speed;
			rigidbody2D.velocity = velocity;
			flag = false;
			count = 0;
		}if(count < timeJump){
			count++;
		}
		if(count >= timeJump){
			velocity = rigidbody2D.velocity;
			velocity.y = -speed;
			rigidbody2D.velocity = velocity;
		}if(Input.GetKeyUp(moveUp)){
			flag = true;
		}
		// Horizontal velocity is zeroed every frame so the fox never drifts sideways.
		velocity = rigidbody2D.velocity;
		velocity.x = 0;
		rigidbody2D.velocity = velocity;
		// After 15 frames since the last jump, the animator goes back to its idle state.
		if(countAnimation>15){
			animator.SetInteger("Stay", 0);
			animator.SetInteger("Jump", 0);
			animator.SetInteger("Animation", 1);

		}else{
			countAnimation++;
		}if(this.transform.eulerAngles.z > 280 || this.transform.eulerAngles.z < 45){
			this.transform.Rotate(0, 0, eulerAng);
		}
	}
}
