/*
 * On game over, slides the panel right at 20 per second until x reaches 0. While it slides, it
 * saves the higher of the stored "puntaje" and the current score, and it raises one medal's sort
 * order to 5. OnGUI offsets the score and record labels by x times 100 so the text moves with the
 * panel.
 */
using UnityEngine;

public class ScoreFinal : MonoBehaviour {
	public static bool gameOver;
	public bool finalscreen;
	public GUISkin theSkin;
	public int record;
	
	// Update is called once per frame
	void Update () {
		Vector2 velocity = rigidbody2D.velocity;
		if(gameOver && this.rigidbody2D.transform.position.x < 0){
			velocity.x = 20;
			rigidbody2D.velocity = velocity;
			finalscreen = true;
			if(!PlayerPrefs.HasKey("puntaje")){
				PlayerPrefs.SetInt("puntaje", GameManager.score);
			}else{
				if(PlayerPrefs.GetInt("puntaje") < GameManager.score){
					PlayerPrefs.SetInt("puntaje", GameManager.score);
					Debug.Log(PlayerPrefs.GetInt("puntaje"));
				}
			}
			record = PlayerPrefs.GetInt("puntaje");
			// Only the highest matching tier is set: 60 fails the check above 100 and passes the
			// one above 50, so only plata changes.
			if(GameManager.score > 100){
				medallas.oro = 5;
			}else if(GameManager.score > 50){
				medallas.plata = 5;
			}else if(GameManager.score > 10){
				medallas.cobre = 5;
			}
		}else{
			velocity.x = 0;
			rigidbody2D.velocity = velocity;
		}
	}
	void OnGUI() {
		GUI.skin = theSkin;
		GUI.skin.label.fontSize = Screen.height/25;
		GUI.Label(new Rect(Screen.width/2 + Screen.width/4 + this.rigidbody2D.transform.position.x*100, Screen.height/2-Screen.height/5, 100, 100), ""+GameManager.score);
		GUI.Label(new Rect(Screen.width/2 + Screen.width/4 + this.rigidbody2D.transform.position.x*100, Screen.height/2-Screen.height/10, 100, 100), ""+record);

	}
}
