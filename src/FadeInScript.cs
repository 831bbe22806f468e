/*
 * Each frame steps a CanvasGroup's alpha by Step, up while FadeIn is set and down otherwise,
 * starting fully transparent after Awake.
 */
using UnityEngine;
using UnityEngine.UI;




public class FadeInScript : MonoBehaviour {
	float Transparence;
	public bool FadeIn;
	public float Step = 0.01f;

	
	void Awake(){
		Transparence = 0;
	}
	// Update is called once per frame
	void Update () {
		
		Transparence = Mathf.Clamp (Transparence, 0, 1);
		if (FadeIn) {
			Transparence += Step;
		} else {
			Transparence -= Step;
		}
		GetComponent<CanvasGroup>().alpha = Transparence;
		
	}
}
