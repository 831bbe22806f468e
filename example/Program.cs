// Does the engine's part: loads the scene, built here in code, and plays the player through the
// number of scoring gates given as the one argument, then prints the state the scripts left.
using System;
using System.Linq;
using UnityEngine;

int gates = int.Parse (args[0]);
GameScene scene = new GameScene ();
Collider player = scene.player.GetComponent<Collider> ();
Engine.RunFrame (GameScene.frameSeconds);
for (int i = 0; i < gates; i++) {
	// The physics' part: the player enters the gate, passes through it for a few frames, leaves.
	scene.gate.SendMessage ("OnTriggerEnter", player);
	for (int frame = 0; frame < 5; frame++) Engine.RunFrame (GameScene.frameSeconds);
	scene.gate.SendMessage ("OnTriggerExit", player);
	Engine.RunFrame (GameScene.frameSeconds);
}
Console.WriteLine ("Score: " + ScoreCount.gScore);
Console.WriteLine ("Fog colour: " + RenderSettings.fogColor);
Console.WriteLine ("Player colour: " + scene.player.GetComponent<Renderer> ().material.GetColor ("_Color"));
Console.WriteLine ("Forward velocity: " + scene.player.GetComponent<Rigidbody> ().velocity.z);
Console.WriteLine ("Time scale: " + Time.timeScale);
Console.WriteLine ("Particles on: " + string.Join (", ", scene.particles.Where (p => p.activeSelf).Select (p => p.name)));
Console.WriteLine ("Gate alpha: " + scene.gate.GetComponent<CanvasGroup> ().alpha);
Console.WriteLine ("Panel alpha: " + scene.panel.GetComponent<CanvasGroup> ().alpha);
Console.WriteLine ("Eye rotation: " + scene.eye.transform.eulerAngles);
Console.WriteLine ("Scoring sound played: " + scene.musicManager.GetComponent<AudioSource> ().isPlaying);

/// <summary>
/// The scene as the engine would load it, with the values the Inspector would set.
/// </summary>
public class GameScene {
	public const float frameSeconds = 0.02f;
	public readonly GameObject musicManager = new GameObject ("Music Manager");
	public readonly GameObject player = new GameObject ("Player");
	public readonly GameObject[] particles = new GameObject[11];
	public readonly GameObject gate = new GameObject ("Scoring Gate");
	public readonly GameObject panel = new GameObject ("Panel");
	public readonly GameObject eye = new GameObject ("Horus Eye");

	public GameScene () {
		RenderSettings.fogColor = Color.gray;
		AudioSource scoring = musicManager.AddComponent<AudioSource> ();
		scoring.clip = new AudioClip { name = "Scoring" };
		musicManager.AddComponent<AudioManager> ().sounds = new[] { scoring };
		player.AddComponent<Rigidbody> ();
		player.AddComponent<Renderer> ();
		player.AddComponent<Collider> ();
		ChangeEnvironment environment = player.AddComponent<ChangeEnvironment> ();
		environment.darkGreen = new Color (0, 0.4f, 0);
		for (int i = 0; i < particles.Length; i++) {
			// The Inspector sets particle1 to particle11 by field name.
			particles[i] = new GameObject ("particle" + (i + 1));
			typeof (ChangeEnvironment).GetField (particles[i].name).SetValue (environment, particles[i]);
		}
		gate.AddComponent<CanvasGroup> ();
		gate.AddComponent<FadeTrigger> ();
		panel.AddComponent<CanvasGroup> ();
		panel.AddComponent<FadeInScript> ().FadeIn = true;
		eye.AddComponent<HorusEye> ();
	}
}
