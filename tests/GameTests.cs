using UnityEngine;
using Xunit;

public class GameTests {
	public GameTests() {
		Program.Register();
		PlayerPrefs.DeleteAll();
	}

	[Fact]
	public void StartButtonLoadsReadyThenGame() {
		Engine.Load("title");
		Engine.Step("1 400 300");
		Assert.Equal("Ready", Engine.scene);
		Engine.Step("60");
		Assert.Equal("Ready", Engine.scene);
		Engine.Step("1");
		Assert.Equal("game", Engine.scene);
	}
}
