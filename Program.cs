/*
 * Builds each scene in code by creating game objects and setting the fields an inspector would,
 * then maps the builders by name so the engine can start at the title scene and read standard
 * input. Body places an object and gives it a Rigidbody2D and an AudioSource, Box adds sized
 * colliders, and Clip makes named audio clips. One texture and one skin are shared by the title's
 * start button and the game's GUI components.
 */
using UnityEngine;

// The start: lays out the scenes in code, with the fields Unity's inspector would set, and runs
// them on the UnityEngine stand-in from the title scene, on standard input.
public class Program {
	static Texture2D button = new Texture2D(100, 50);
	static GUISkin skin = new GUISkin();

	public static void Main() {
		// Register fills Engine.scenes before Run is handed the key "title" mapped there.
		Register();
		Engine.Run("title", System.Console.In);
	}

	public static void Register() {
		Engine.scenes["title"] = Title;
		Engine.scenes["Ready"] = ReadyScene;
		Engine.scenes["game"] = Game;
	}

	static void Title() {
		Start start = new GameObject("Start").AddComponent<Start>();
		start.texture = button;
		start.customGUISkin = skin;
		new GameObject("tapstart").AddComponent<tapstart>().tap = KeyCode.Space;
	}

	static void ReadyScene() {
		new GameObject("Ready").AddComponent<Ready>();
		Pipes(Body("TubesStart", 2, 6)).AddComponent<TubesStart>().slapSound = Clip("slap");
		Fox();
		Grounds();
	}

	static void Game() {
		Fox();
		Grounds();
		for (int i = 0; i < 2; i++) {
			// The two pairs sit at x 2 and 6.3, 4.3 apart, both at height 6.
			GameObject pair = Pipes(Body("Tubes", 2 + 4.3f * i, 6));
			pair.AddComponent<TubesD>();
			pair.AddComponent<Tubes>().slapSound = Clip("slap");
		}
		// The gate shares the first pair's x and is a 0.1-wide collider spanning y -8 to 12.
		GameObject gate = Body("semaforo", 2, 2);
		Box(gate, 0, 0.1f, 20);
		gate.AddComponent<semaforo>().pass = Clip("pass");
		new GameObject("GameManager").AddComponent<GameManager>().theSkin = skin;
		GameObject panel = Body("ScoreFinal", -8, 0);
		panel.AddComponent<ScoreFinal>().theSkin = skin;
		ReStart restart = panel.AddComponent<ReStart>();
		restart.texture = button;
		restart.customGUISkin = skin;
		Body("FoxMoveFinal", -8, -2).AddComponent<FoxMoveFinal>();
		foreach (string name in new string[] { "mdloro", "mdlplata", "mdlcobre" }) {
			// Medals get no Body, so no position, rigidbody or audio source is set on them.
			GameObject medal = new GameObject(name);
			medal.AddComponent<Renderer>();
			medal.AddComponent<medallas>();
		}
	}

	static void Fox() {
		GameObject fox = Body("Fox", -2, 0);
		Box(fox, 0, 0.5f, 0.5f);
		Player player = fox.AddComponent<Player>();
		player.moveUp = KeyCode.Space;
		player.animator = fox.AddComponent<Animator>();
		player.jumpSound = Clip("jump");
	}

	// Wide enough that between them they cover the view while they loop.
	static void Grounds() {
		for (int i = 0; i < 2; i++) {
			// Each tile is centred on its x, so tile 0 spans -5.825 to 5.825 and tile 1 spans 0 to
			// 11.65.
			GameObject ground = Body("Ground", 5.825f * i, -4);
			Box(ground, 0, 11.65f, 1);
			ground.AddComponent<Ground>().slapSound = Clip("slap");
		}
	}

	// The top and bottom pipe, with a gap from 7.5 to 4.5 below the pair's height.
	static GameObject Pipes(GameObject pair) {
		// Relative to the pair, this box spans -4.5 to 5.5 and the next spans -17.5 to -7.5, so a
		// pair at height 6 leaves the gap from -1.5 to 1.5.
		Box(pair, 0.5f, 1, 10);
		Box(pair, -12.5f, 1, 10);
		return pair;
	}

	static GameObject Body(string name, float x, float y) {
		GameObject body = new GameObject(name);
		body.transform.position = new Vector2(x, y);
		body.AddComponent<Rigidbody2D>();
		body.AddComponent<AudioSource>();
		return body;
	}

	static void Box(GameObject o, float y, float width, float height) {
		Collider2D box = o.AddComponent<Collider2D>();
		box.offset = new Vector2(0, y);
		box.size = new Vector2(width, height);
	}

	static AudioClip Clip(string name) {
		AudioClip clip = new AudioClip();
		clip.name = name;
		return clip;
	}
}
