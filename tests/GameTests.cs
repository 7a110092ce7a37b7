using UnityEngine;
using Xunit;
using static UnityEngine.KeyCode;

// The scripts keep static state: the tests stay in one class, each loads its level.
public class GameTests {
	static void Play (string level) {
		Application.layout = Levels.Lay;
		Application.Load(level);
		Application.Frame();
	}
	static void Hold (int frames, params KeyCode[] keys) {
		for (int i = 0; i < frames; i++) Application.Frame(keys);
	}

	[Fact]
	public void ReturnInIntro1StartsFase1 () {
		Play("Intro1");
		Hold(1, Return);
		Assert.Equal("Fase1", Application.loadedLevelName);
	}
}
