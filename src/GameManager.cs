/*
 * Keeps the shared score and draws it near top center, shifted left by xScore pixels.
 */
using UnityEngine;

public class GameManager : MonoBehaviour {
	public static int score;
	public GUISkin theSkin;
	public static int xScore;
	
	public static void scoreUp() {
		score++;
	}
	
	void OnGUI() {
		GUI.skin = theSkin;
		GUI.Label(new Rect(Screen.width/2-20 - xScore, 25, 100, 100), ""+score);
		
	}
}
