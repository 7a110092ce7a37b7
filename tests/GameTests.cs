/*
 * Drives the game scripts through the stub engine and checks the results. Each test lays out a
 * level with the host's Levels.Lay and steps frames with keys held. It then asserts on the level
 * name, doctor positions and facing, animation states, the doctor count and the music. Play runs
 * one keyless frame after loading so every object has had Start. Hold's keys count as held only
 * for the frames it runs.
 */
using UnityEngine;
using Xunit;
using static UnityEngine.KeyCode;

// The scripts keep static state: the tests stay in one class, each loads its level.
public class GameTests {
	static PlayerControl[] Docs => Object.FindObjectsOfType<PlayerControl>();
	static string Anim (PlayerControl d) => d.transform.Find("doutor4").GetComponent<Animator>().state;
	static bool Music => Permanente.p.audio.isPlaying;
	static void Play (string level) {
		Application.layout = Levels.Lay;
		Application.Load(level);
		Application.Frame();
	}
	static void Hold (int frames, params KeyCode[] keys) {
		for (int i = 0; i < frames; i++) Application.Frame(keys);
	}
	/// <summary>
	/// Positions are rounded to whole units and y is ignored, while facing must equal the y Euler
	/// angle exactly; for example, a doctor at (0.96, 0, -1.04) facing 90 passes At(1, -1, 90).
	/// </summary>
	static void At (float x, float z, float facing, PlayerControl d) {
		var p = d.transform.position;
		Assert.Equal((x, z, facing), (System.MathF.Round(p.x), System.MathF.Round(p.z), d.transform.eulerAngles.y));
	}

	[Fact]
	public void ReturnInIntro1StartsFase1 () {
		Play("Intro1");
		Hold(1, Return);
		Assert.Equal("Fase1", Application.loadedLevelName);
	}

	[Fact]
	public void SpaceMovesOnOneLevelAPress () {
		Play("Intro1");
		foreach (var level in "Intro2 Intro3 Intro4 Intro5 Intro6 Intro7 Fase1 transA1 maquina2 transA3 Fase2 transb1 transb2 transb3 End".Split(' ')) {
			Hold(2, Space);
			Assert.Equal(level, Application.loadedLevelName);
			// Releasing every key for a frame is needed because the stub's GetKeyDown only fires
			// when the key was not held in the frame before.
			Hold(1);
		}
	}

	[Fact]
	public void KeysTurnAndWalkTheDoctorsUntilAWallStopsThem () {
		Play("Fase1");
		var d = Docs[0];
		Hold(1, S);
		At(0, -1, 90, d);
		Assert.Equal("Correr", Anim(d));
		Hold(1, W);
		At(0, 0, 270, d);
		Hold(1);
		Assert.Equal("Parado", Anim(d));
		Hold(4, RightArrow);
		At(2, 0, 0, d);
		Hold(1, UpArrow, A);
		Hold(1, UpArrow); // the key of the direction let go while another is held
		At(1, 1, 270, d);
	}

	[Fact]
	public void ADoctorOnTheHoleFallsIntoHell () {
		Play("Fase1");
		var d = Docs[1];
		Hold(3, A);
		Assert.Equal("Caindo", Anim(d));
		Hold(1, D);
		At(-3, 3, 180, d);
		Hold(8);
		// A destroyed object compares equal to null through the stub's Object operator, even
		// though the reference is still held.
		Assert.True(d == null);
		Assert.Equal(2, Settings.qtdeDocs);
	}

	[Fact]
	public void TheCloneMachineCopiesADoctorWhileItsOutputIsEmpty () {
		Play("Fase1");
		Hold(2, DownArrow);
		Assert.Equal(4, Settings.qtdeDocs);
		At(6, -2, 90, Docs[3]);
		Hold(3, DownArrow);
		Assert.Equal(4, Docs.Length);
		Hold(3, DownArrow);
		Assert.Equal(5, Docs.Length);
	}

	[Fact]
	public void TheShipPatrolsAndItsMissileKillsTheLastDoctor () {
		Play("Fase2");
		Hold(1, R); // a restart fires again
		var alvo = Docs[2];
		Hold(32, D); // to x 2
		Assert.True(alvo == null);
		Assert.Empty(Object.FindObjectsOfType<Missil>());
		Assert.Equal(2, Settings.qtdeDocs);
		Assert.InRange(Object.FindObjectsOfType<Nave>()[0].transform.position.y, -2.2f, 0.2f);
	}

	[Fact]
	public void LevelStartRestartAndWin () {
		Play("Fase1");
		Assert.False(Music);
		Hold(11, A);
		Hold(1, R);
		Assert.True(Music);
		Hold(1);
		Assert.Equal(3, Settings.qtdeDocs);
		Assert.False(Music);
		// The count is set to 1 by hand, and the next frame is expected to load the following
		// level and have the music playing.
		foreach (var (level, next) in new[] { ("Fase1", "transA1"), ("Fase2", "transb1") }) {
			Play(level);
			Settings.qtdeDocs = 1;
			Hold(1);
			Assert.Equal(next, Application.loadedLevelName);
			Assert.True(Music);
		}
	}
}
