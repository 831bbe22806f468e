using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

// The score, Time, RenderSettings and the stand-in's objects are shared: one test at a time.
[assembly: CollectionBehavior (DisableTestParallelization = true)]

/// <summary>
/// Each test loads the example's scene afresh, with the shared state reset and the console read.
/// </summary>
public class SceneTests : IDisposable {
	readonly TextWriter originalConsole = Console.Out;
	readonly StringWriter console = new StringWriter ();
	readonly GameScene scene;

	public SceneTests () {
		// Each GameObject constructor adds itself to this static list, so without clearing it the
		// previous test's objects would still get Start, Update and coroutine steps in RunFrame.
		Engine.objects.Clear ();
		ScoreCount.gScore = 0;
		Time.timeScale = 1;
		// Redirected before the scene is built, so anything logged from Awake during construction
		// is captured too.
		Console.SetOut (console);
		scene = new GameScene ();
	}

	/// <summary>
	/// Restores the writer saved at construction, so later output does not go into this test's
	/// StringWriter.
	/// </summary>
	public void Dispose () => Console.SetOut (originalConsole);

	ChangeEnvironment Environment => scene.player.GetComponent<ChangeEnvironment> ();
	Color PlayerColour => scene.player.GetComponent<Renderer> ().material.GetColor ("_Color");
	string[] ParticlesOn => scene.particles.Where (p => p.activeSelf).Select (p => p.name).ToArray ();

	static void Frames (int count) {
		// Each frame is 0.02 s, which RunFrame multiplies by Time.timeScale to get deltaTime.
		for (int i = 0; i < count; i++) Engine.RunFrame (GameScene.frameSeconds);
	}

	[Fact]
	public void BelowTwentyNothingChanges () {
		ScoreCount.gScore = 19;
		Frames (3);
		Assert.Empty (ParticlesOn);
		Assert.Equal (default, PlayerColour);
		Assert.Equal (Color.gray, RenderSettings.fogColor);
		Assert.Equal (0, scene.player.GetComponent<Rigidbody> ().velocity.z);
	}

	[Fact]
	public void TwentyEntersTheFirstBand () {
		// This first frame runs every Start, so the next frame only sees the score change.
		Frames (1);
		Time.timeScale = 0.5f;
		ScoreCount.gScore = 20;
		Frames (1);
		Assert.Equal (new[] { "particle1" }, ParticlesOn);
		Assert.Equal (Color.red, PlayerColour);
		// 1.5 is a force of 150 applied once: deltaTime 0.02 × 0.5 = 0.01 with mass 1, as AddForce
		// computes it.
		Assert.Equal (150 * 0.01f, scene.player.GetComponent<Rigidbody> ().velocity.z, 4);
		Assert.Equal (1, Time.timeScale);
	}

	[Fact]
	public void ClimbingOneBandAtATimeMovesTheEffectAndReportsEachLevel () {
		int[] bandStarts = { 20, 101, 251, 401, 601, 801, 951, 1101, 1301, 1501, 2001 };
		Color green = Environment.darkGreen;
		// Magenta () keeps the colour that the band before it set.
		Color[] colours = { Color.red, Color.blue, Color.blue, green, Color.magenta, Color.magenta, Color.yellow, Color.red, green, Color.gray, Color.white };
		for (int band = 0; band < bandStarts.Length; band++) {
			// Each score is set and then one frame run, so the frame sees one band step at a time.
			ScoreCount.gScore = bandStarts[band];
			Frames (1);
			Assert.Equal (colours[band], PlayerColour);
			// The match relies on Social.ReportProgress logging each ID; the trailing space stops
			// LEVEL_1 from matching LEVEL_10 or LEVEL_11.
			if (band > 0) Assert.Contains ("ACHIEVEMENT_ID_LEVEL_" + (band + 1) + " ", console.ToString ());
			if (band < 10) Assert.Equal (new[] { "particle" + (band + 1) }, ParticlesOn);
		}
		Assert.Equal (new[] { "particle1", "particle11" }, ParticlesOn);
	}

	[Fact]
	public void JumpingOverABandSkipsTheNextBandsOneTimeBlock () {
		ScoreCount.gScore = 20;
		Frames (1);
		ScoreCount.gScore = 251;
		Frames (1);
		Assert.Equal (Color.blue, PlayerColour);
		Assert.Equal (new[] { "particle1" }, ParticlesOn);
		Assert.DoesNotContain ("ACHIEVEMENT_ID_LEVEL_3", console.ToString ());
	}

	[Fact]
	public void ShockSlowsTimeUntilTheNextBand () {
		ScoreCount.gScore = 20;
		Frames (1);
		Color fog = RenderSettings.fogColor;
		Environment.ColorSetShock ();
		Assert.Equal (0.2f, Time.timeScale);
		Assert.Equal (Color.black, PlayerColour);
		Assert.True (RenderSettings.fogColor.b > fog.b);
		ScoreCount.gScore = 101;
		Frames (1);
		Assert.Equal (1, Time.timeScale);
	}

	[Fact]
	public void GatePlaysScoringFadesOutInTwoSecondsAndScoresEachExit () {
		Collider player = scene.player.GetComponent<Collider> ();
		CanvasGroup gate = scene.gate.GetComponent<CanvasGroup> ();
		Frames (1);
		scene.gate.SendMessage ("OnTriggerEnter", player);
		Assert.True (scene.musicManager.GetComponent<AudioSource> ().isPlaying);
		int frames = 0;
		// At 0.02 s a frame, a two-second fade is about 100 frames; the 1000 cap makes a gate that
		// never fades fail the range check instead of looping forever.
		for (; gate.alpha > 0 && frames < 1000; frames++) Frames (1);
		Assert.InRange (frames * GameScene.frameSeconds, 1.9f, 2.1f);
		scene.gate.SendMessage ("OnTriggerExit", player);
		// A second exit with no enter between them still counts, so the score is 2.
		scene.gate.SendMessage ("OnTriggerExit", player);
		Assert.Equal (2, ScoreCount.gScore);
	}

	[Fact]
	public void PanelFadesInToOneStepPastOneAndOutToOneStepBelowZero () {
		CanvasGroup panel = scene.panel.GetComponent<CanvasGroup> ();
		Frames (1);
		Assert.Equal (0.01f, panel.alpha, 4);
		Frames (200);
		Assert.Equal (1.01f, panel.alpha, 4);
		scene.panel.GetComponent<FadeInScript> ().FadeIn = false;
		Frames (200);
		Assert.Equal (-0.01f, panel.alpha, 4);
	}

	[Fact]
	public void EyeRestoresTimeAndSpinsTenDegreesASecond () {
		Time.timeScale = 0.5f;
		// The first frame's deltaTime is 0.1 × 0.5 = 0.05 and the second's is 0.1, giving 10 ×
		// 0.15 = 1.5 degrees.
		Engine.RunFrame (0.1f);
		Engine.RunFrame (0.1f);
		Assert.Equal (1, Time.timeScale);
		Assert.Equal (10 * (0.05f + 0.1f), scene.eye.transform.eulerAngles.y, 4);
	}

	[Fact]
	public void UnknownSoundPlaysNothingAndWarns () {
		// instance was set when AddComponent called Awake while the scene was built.
		AudioManager.instance.PlaySound ("Missing");
		Assert.False (scene.musicManager.GetComponent<AudioSource> ().isPlaying);
		Assert.Contains ("Warning: AudioManager: no sound named Missing", console.ToString ());
	}
}
