using UnityEngine;
using System.Collections;
using UnityEngine.UI;


/// <summary>
/// A scoring gate: entering plays a sound and fades its CanvasGroup out, leaving adds a point.
/// </summary>
public class FadeTrigger : MonoBehaviour {
	
	private AudioManager audioManagerScript;
	public GameObject musicManager;
	// Use this for initialization
	void Start () {
		
		// Requires an object named "Music Manager" with an AudioManager component; otherwise Start
		// throws.
		musicManager = GameObject.Find ("Music Manager");
		audioManagerScript = musicManager.GetComponent<AudioManager> ();
		
	}
	
	/// <summary>
	/// Runs for any collider leaving the trigger, so each exit adds a point.
	/// </summary>
	void OnTriggerExit(Collider other)
	{
		//when leaving the trigger, the score will increase by one
		ScoreCount.gScore=ScoreCount.gScore+1;
		
	}
	void OnTriggerEnter(Collider other)
	{
		audioManagerScript.PlaySound("Scoring");
		StartCoroutine(DoFade());
		
	}
	
	/// <summary>
	/// Lowers alpha by 0.5 per second, so a full fade from 1 takes about two seconds; it stops once
	/// alpha reaches 0.
	/// </summary>
	IEnumerator DoFade()
	{
		var canvasGroup = GetComponent<CanvasGroup>();
		while (canvasGroup.alpha > 0)
		{
			canvasGroup.alpha -= Time.deltaTime /2;
			yield return null;
		}
	}
	
	
}
