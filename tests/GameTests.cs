/*
 * Checks the game's scenes by loading them through Engine, running frames with Engine.Step, and
 * reading back positions, velocities, sorting orders, the scripts' static fields and the gui
 * lines. The constructor registers the scenes, empties PlayerPrefs and sends Console output into a
 * buffer, so printed sounds can be checked. A step string is "N", "N KEY" or "N X Y". Scene
 * changes asked for during a frame happen only at its end, so the checks on scene names come after
 * the frame that asked for the change.
 */
using System.IO;
using UnityEngine;
using Xunit;

// One class: the scripts share static state, so the tests run one at a time.
public class GameTests {
	/// <summary>
	/// Holds everything the engine prints, such as "sound jump"; xUnit builds a new instance for
	/// each test, so each test gets an empty buffer.
	/// </summary>
	StringWriter output = new StringWriter();

	/// <summary>
	/// DeleteAll also rewrites PlayerPrefs.txt, so a best score from an earlier test or run cannot
	/// reach the best-score test.
	/// </summary>
	public GameTests() {
		Program.Register();
		PlayerPrefs.DeleteAll();
		System.Console.SetOut(output);
	}

	/// <summary>
	/// Engine.Load clears only objects, routines and gui, not the scripts' static fields such as
	/// score or live, so Ground.resetGame runs first.
	/// </summary>
	static void Load(string scene) {
		Ground.resetGame();
		Engine.Load(scene);
	}
	static GameObject Find(string name) { return GameObject.Find(name); }
	static Vector3 At(string name) { return Find(name).transform.position; }
	static Vector2 Velocity(string name) { return Find(name).GetComponent<Rigidbody2D>().velocity; }
	static void Move(string name, float x, float y) { Find(name).transform.position = new Vector2(x, y); }

	/// <summary>
	/// One frame runs the scripts' Start. Then the score is set and the fox is dropped low at x -2,
	/// and 31 more frames (about half a second) let the crash and the sliding panel finish.
	/// </summary>
	static void Crash(int score) {
		Load("game");
		Engine.Step("1");
		GameManager.score = score;
		Move("Fox", -2, -3.5f);
		Engine.Step("31");
	}

	[Fact]
	public void StartButtonLoadsReadyOnlyWhenHit() {
		Load("title");
		// A click at 200,300 misses the start button and one at 400,300 hits it.
		Engine.Step("1 200 300");
		Assert.Equal("title", Engine.scene);
		Engine.Step("1 400 300");
		Assert.Equal("Ready", Engine.scene);
	}

	[Fact]
	public void TapKeyLoadsReady() {
		Load("title");
		Engine.Step("1 Space");
		Assert.Equal("Ready", Engine.scene);
	}

	[Fact]
	public void ReadyHoldsTheFoxOneSecondThenLoadsGame() {
		Load("Ready");
		// 60 frames is one second, so the fox stays put and Ready stays loaded; the game loads at
		// the end of the 61st frame.
		Engine.Step("60 Space");
		Assert.Equal("Ready", Engine.scene);
		Assert.Equal(new Vector3(-2, 0, 0), At("Fox"));
		Engine.Step("1");
		Assert.Equal("game", Engine.scene);
	}

	[Fact]
	public void FlapLiftsOnceTiltsBackAndFalls() {
		Load("game");
		Engine.Step("1 Space");
		Assert.Equal(6, Velocity("Fox").y);
		Assert.Equal(42, Find("Fox").transform.eulerAngles.z);
		Assert.Equal(1, Find("Fox").GetComponent<Animator>().GetInteger("Jump"));
		Assert.Contains("sound jump", output.ToString());
		// Holding Space for nine more frames gives no second lift and y drops to -6; only after a
		// frame with no key does a new press lift again.
		Engine.Step("9 Space");
		Assert.Equal(-6, Velocity("Fox").y);
		Engine.Step("1");
		Engine.Step("1 Space");
		Assert.Equal(6, Velocity("Fox").y);
		Engine.Step("100");
		// 280 is -80 wrapped into [0, 360) by the eulerAngles setter.
		Assert.Equal(280, Find("Fox").transform.eulerAngles.z);
		Player.live = false;
		Engine.Step("1 Space");
		Assert.Equal(-6, Velocity("Fox").y);
	}

	[Fact]
	public void GroundAndPipesScrollAndLoop() {
		Load("Ready");
		// 62 frames means 60 on Ready, the game loading at the end of frame 61, and one game
		// frame, so the game's Start and Update have run.
		Engine.Step("62");
		Assert.Equal(-3, Velocity("Ground").x);
		Assert.Equal(-3, Velocity("Tubes").x);
		Assert.Equal(6, Player.speed);
		Assert.Equal(-2, Player.eulerAng);
		// Puts both near the left edge; one frame later both should have jumped to the right, the
		// tubes to a random height between 4.3 and 7.6.
		Move("Ground", -4.3f, -4);
		Move("Tubes", -4.35f, 0);
		Engine.Step("1");
		Assert.Equal(7.35f, At("Ground").x, 3);
		Assert.Equal(4.25f, At("Tubes").x, 3);
		Assert.InRange(At("Tubes").y, 4.3f, 7.6f);
	}

	[Fact]
	public void OnlyTheFoxScoresAtTheGate() {
		Load("game");
		Engine.Step("1");
		Assert.Equal(0, GameManager.score);
		// Moving the gate onto the fox at x -2 fires OnTriggerEnter2D in the next frame, and the
		// gate then moves on to x 2.25.
		Move("semaforo", -2, 0);
		Engine.Step("1");
		Assert.Equal(1, GameManager.score);
		Assert.Equal(2.25f, At("semaforo").x, 3);
		Assert.Equal(2, At("semaforo").y);
		Assert.Contains("sound pass", output.ToString());
		Assert.Contains("label (380, 25, 100, 100) 1", Engine.gui);
	}

	[Fact]
	public void PipeCrashStopsTheGameAndTheFoxFalls() {
		Load("game");
		Engine.Step("1");
		Move("Tubes", -2, 2);
		Engine.Step("1");
		Assert.False(Player.live);
		// All three scroll speeds read 0 after the crash, so their sum is 0.
		Assert.Equal(0, TubesD.speed + Ground.speed + semaforo.speed);
		Assert.Contains("label (-120, 25, 100, 100) 0", Engine.gui);
		float y = At("Fox").y;
		Engine.Step("10");
		Assert.True(At("Fox").y < y);
	}

	/// <summary>
	/// The cases sit on each side of the medal bounds: 10 gets none, 11 to 50 cobre, 51 to 100
	/// plata, 101 and up oro; the medal shown has sorting order 5 and the others -20.
	/// </summary>
	[Theory]
	[InlineData(10, "")]
	[InlineData(11, "mdlcobre")]
	[InlineData(50, "mdlcobre")]
	[InlineData(51, "mdlplata")]
	[InlineData(100, "mdlplata")]
	[InlineData(101, "mdloro")]
	public void GroundCrashSlidesInThePanelWithAMedal(int score, string medal) {
		Crash(score);
		Assert.False(Player.live);
		Assert.Equal(0, At("ScoreFinal").x, 3);
		Assert.Equal(0, At("FoxMoveFinal").x, 3);
		Assert.Contains("label (600, 240, 100, 100) " + score, Engine.gui);
		foreach (string name in new string[] { "mdloro", "mdlplata", "mdlcobre" })
			Assert.Equal(name == medal ? 5 : -20, Find(name).renderer.sortingOrder);
	}

	[Fact]
	public void BestScoreStoredFirstThenOnlyWhenBeaten() {
		Crash(0);
		Assert.True(PlayerPrefs.HasKey("puntaje"));
		// 7 beats the stored 0 and 3 does not, so the stored best stays 7.
		Crash(7);
		Crash(3);
		Assert.Equal(7, PlayerPrefs.GetInt("puntaje"));
		Assert.Contains("label (600, 180, 100, 100) 3", Engine.gui);
	}

	[Fact]
	public void RestartClearsTheRoundAndLoadsReady() {
		Crash(101);
		// A click at 400,350 after the crash loads Ready; 62 frames later the game is running
		// again with the round's state cleared.
		Engine.Step("1 400 350");
		Assert.Equal("Ready", Engine.scene);
		Assert.Equal(0, GameManager.score);
		Engine.Step("62");
		Assert.Equal(-20, Find("mdloro").renderer.sortingOrder);
		Assert.Equal(-8, At("ScoreFinal").x);
		Assert.Contains("label (380, 25, 100, 100) 0", Engine.gui);
	}

	[Fact]
	public void TubesStartTriggerZeroesScoreAndStops() {
		Load("Ready");
		Engine.Step("1");
		GameManager.score = 5;
		Player.live = true;
		Move("TubesStart", -2, 2);
		Engine.Step("1");
		Assert.Equal(0, GameManager.score);
		Assert.False(Player.live);
	}

	[Fact]
	public void PublicResetsReloadGameAndRandomHeight() {
		Load("Ready");
		Engine.Step("1");
		GameManager.score = 3;
		// resetGame sets the statics at once, but the game scene loads only after the next frame.
		Find("TubesStart").GetComponent<TubesStart>().resetGame();
		Assert.True(Player.live && GameManager.score == 0 && TubesD.speed == -3);
		Engine.Step("1");
		Assert.Equal("game", Engine.scene);
		GameObject fox = Find("Fox");
		Find("Tubes").GetComponent<Tubes>().stopGame();
		GameManager.score = 3;
		Find("Tubes").GetComponent<Tubes>().resetGame();
		Assert.True(Player.live && GameManager.score == 0 && TubesD.speed == -3);
		Engine.Step("1");
		Assert.NotSame(fox, Find("Fox"));
		// 1000 draws check that randYGen keeps randY within 8.4 to 12.4.
		for (int i = 0; i < 1000; i++) {
			random.randYGen();
			Assert.InRange(random.randY, 8.4f, 12.4f);
		}
	}
}
