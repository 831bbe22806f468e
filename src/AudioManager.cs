using UnityEngine;

/// <summary>
/// Plays the scene's sounds by clip name; reachable through instance once it has woken.
/// </summary>
public class AudioManager : MonoBehaviour {
	
	public static AudioManager instance;
	/// <summary>
	/// Assigned in the Inspector, one AudioSource for each sound.
	/// </summary>
	public AudioSource[] sounds;
	
	void Awake () {
		instance = this;
	}
	
	/// <summary>
	/// Plays the sound whose clip has this name, or warns when none has.
	/// </summary>
	public void PlaySound (string name) {
		foreach (AudioSource sound in sounds) {
			if (sound.clip.name == name) {
				sound.Play ();
				return;
			}
		}
		Debug.LogWarning ("AudioManager: no sound named " + name);
	}
}
