/*
 * Each physics step checks the global score against eleven inclusive score bands and applies that
 * band's look. A colour method tints this object's material and moves the scene fog a small
 * fraction toward a target colour, so repeated steps fade the fog gradually. On first entering a
 * band, a one-time block pushes this object's Rigidbody forward, restores normal time scale and
 * shows only that band's particle object; from the second band on it also reports an achievement
 * as complete. A bool that flips on each entry stops that block from repeating while the score
 * stays in the band.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SocialPlatforms;
using UnityEngine.SocialPlatforms.GameCenter;
public class ChangeEnvironment : MonoBehaviour
{
	
	/// <summary>
	/// Particle objects, one per band in checkLevel order. Start hides them all, and each band
	/// entry enables its own and hides the rest. All eleven must be assigned in the Inspector,
	/// because Start and checkLevel use each of them directly.
	/// </summary>
	public GameObject particle1;
	public GameObject particle2;
	public GameObject particle3;
	public GameObject particle4;
	public GameObject particle5;
	public GameObject particle6;
	public GameObject particle7;
	public GameObject particle8;
	public GameObject particle9;
	public GameObject particle10;
	public GameObject particle11;
	/// <summary>
	/// Fog target colour. Each colour method overwrites it right before lerping toward it.
	/// </summary>
	Color newColor;
	
	
	/// <summary>
	/// Lerp rate multiplier. Inside FixedUpdate, Time.deltaTime is the fixed step, so with a 0.02 s
	/// step t = 0.04. The fog then covers 4% of the remaining distance per step and approaches the
	/// target without reaching a fixed end.
	/// </summary>
	private float smooth = 2f;
	/// <summary>
	/// Inspector-set colour used for the material in Greeny and Grayish_darkgreen, and as Greeny's
	/// fog target.
	/// </summary>
	public Color darkGreen;
	private AudioManager audioManager;
	/// <summary>
	/// Entry toggle for checkLevel, starting false. Adjacent bands expect opposite values (first
	/// band false, second true, and so on), so advancing one band at a time flips it and runs each
	/// band's one-time block once. If the score jumps two bands at once, the value already matches
	/// what the new band would set, and that band's one-time block does not run.
	/// </summary>
	private bool Switcher;
	// Use this for initialization
	void Start ()
	{
		// Seeds the target from the current fog until a colour method replaces it.
		newColor = RenderSettings.fogColor;
		audioManager = AudioManager.instance;
		// Hides every band's particle object so none shows before the score reaches the first
		// band.
		particle1.gameObject.SetActive(false);
		particle2.gameObject.SetActive(false);
		particle3.gameObject.SetActive(false);
		particle4.gameObject.SetActive(false);
		particle5.gameObject.SetActive(false);
		particle6.gameObject.SetActive(false);
		particle7.gameObject.SetActive(false);
		particle8.gameObject.SetActive(false);
		particle9.gameObject.SetActive(false);
		particle10.gameObject.SetActive(false);
		particle11.gameObject.SetActive(false);
		
	}
	
	void FixedUpdate(){
		
		// Runs the band check every physics step, so the active colour method keeps lerping the
		// fog while the score stays in a band. Below 20 no band matches and nothing changes.
		checkLevel();
	}
	
	
	
	public void ColorSetShock(){
		

		// Slows game time to a fifth. Within this class, only a band's one-time block in
		// checkLevel sets it back to 1.
		Time.timeScale = 0.2f;
		
		newColor = Color.white;
		// Reading .material gives this renderer its own material instance, so the tint affects
		// only this object.
		GetComponent<Renderer>().material.SetColor("_Color", Color.black);
		
		// Moves the fog only one lerp step toward white per call, so a full fade needs repeated
		// calls.
		RenderSettings.fogColor = Color.Lerp(RenderSettings.fogColor, newColor, Time.deltaTime * smooth );

	}
	
	
	public void Grayish_darkgreen (){
		
		newColor = Color.gray;
		GetComponent<Renderer>().material.SetColor("_Color", darkGreen);
		RenderSettings.fogColor = Color.Lerp(RenderSettings.fogColor, newColor, Time.deltaTime * smooth );
	}
	
	public void Greeny (){
		
		newColor = darkGreen;
		GetComponent<Renderer>().material.SetColor("_Color", darkGreen);
		RenderSettings.fogColor = Color.Lerp(RenderSettings.fogColor, newColor, Time.deltaTime * smooth );
	}
	public void Yellowish_red (){
		
		newColor = Color.yellow;
		GetComponent<Renderer>().material.SetColor("_Color", Color.red);

		RenderSettings.fogColor = Color.Lerp(RenderSettings.fogColor, newColor, Time.deltaTime * smooth );
	}
	
	public void Grayish_magenta (){
		
		newColor = Color.gray;
		GetComponent<Renderer>().material.SetColor("_Color", Color.magenta);
		
		RenderSettings.fogColor = Color.Lerp(RenderSettings.fogColor, newColor, Time.deltaTime * smooth );
	}
	
	public void Magenta (){
		
		// Changes only the fog target; the material keeps whatever colour the previous colour
		// method gave it.
		newColor = Color.magenta;
		
		RenderSettings.fogColor = Color.Lerp(RenderSettings.fogColor, newColor, Time.deltaTime * smooth );
	}
	
	public void Grayish_yellow (){
		
		newColor = Color.gray;
		GetComponent<Renderer>().material.SetColor("_Color", Color.yellow);
		
		RenderSettings.fogColor = Color.Lerp(RenderSettings.fogColor, newColor, Time.deltaTime * smooth );
	}

	public void Grayish_red(){
		
		newColor = Color.gray;
		GetComponent<Renderer>().material.SetColor("_Color", Color.red);
		
		RenderSettings.fogColor = Color.Lerp(RenderSettings.fogColor, newColor, Time.deltaTime * smooth );
	}


	public void Redish_blue(){
		newColor = Color.red;
		GetComponent<Renderer>().material.SetColor("_Color", Color.blue);
		
		RenderSettings.fogColor = Color.Lerp(RenderSettings.fogColor, newColor, Time.deltaTime * smooth );
	}
	
	
	

	


	public void Grayish_blue(){
		
		newColor = Color.gray;
		GetComponent<Renderer>().material.SetColor("_Color", Color.blue);
		
		RenderSettings.fogColor = Color.Lerp(RenderSettings.fogColor, newColor, Time.deltaTime * smooth );
	}

	public void BlackySet(){
		
		newColor = Color.black;
		GetComponent<Renderer>().material.SetColor("_Color", Color.gray);
		
		RenderSettings.fogColor = Color.Lerp(RenderSettings.fogColor, newColor, Time.deltaTime * smooth );
	}

	public void WhitySet(){
		
		newColor = Color.white;
		GetComponent<Renderer>().material.SetColor("_Color", Color.white);
		
		RenderSettings.fogColor = Color.Lerp(RenderSettings.fogColor, newColor, Time.deltaTime * smooth );
	}
	
	public void checkLevel(){
		// Bands are inclusive and checked in order; for example, 250 falls in the second band and
		// 251 in the third. The colour method runs on every call, but the block under it runs only
		// on entry. The first band reports no achievement.
		if (ScoreCount.gScore >= 20 && ScoreCount.gScore <= 100) {
			
			Yellowish_red();

			if(Switcher == false){
				Switcher = true;
				// Applied once on entry with the default force mode. The push grows by band from
				// 150 to 230 in steps of 10, then 250 and finally 300.
				GetComponent<Rigidbody> ().AddForce (Vector3.forward * 150);
				// Undoes any slowdown left by ColorSetShock when a band is entered.
				Time.timeScale = 1;	
				
				// After each entry exactly one particle object is active, except in the last band.
				particle1.gameObject.SetActive (true);
				particle2.gameObject.SetActive (false);
				particle3.gameObject.SetActive (false);
				particle4.gameObject.SetActive (false);
				particle5.gameObject.SetActive (false);
				particle6.gameObject.SetActive (false);
				particle7.gameObject.SetActive (false);
				particle8.gameObject.SetActive (false);
				particle9.gameObject.SetActive (false);
				particle10.gameObject.SetActive (false);
				particle11.gameObject.SetActive (false);
			}
			
		} else if (ScoreCount.gScore >= 101 && ScoreCount.gScore <= 250) {
			
			Grayish_blue();

			if(Switcher == true){
				Switcher = false;
				GetComponent<Rigidbody> ().AddForce (Vector3.forward * 160);
				Time.timeScale = 1;	
				
				particle1.gameObject.SetActive (false);
				particle2.gameObject.SetActive (true);
				particle3.gameObject.SetActive (false);
				particle4.gameObject.SetActive (false);
				particle5.gameObject.SetActive (false);
				particle6.gameObject.SetActive (false);
				particle7.gameObject.SetActive (false);
				particle8.gameObject.SetActive (false);
				particle9.gameObject.SetActive (false);
				particle10.gameObject.SetActive (false);
				particle11.gameObject.SetActive (false);


				// Reports the achievement at 100 percent, which marks it complete. The callback
				// ignores the success flag, so nothing here reacts to a failed report.
				Social.ReportProgress("ACHIEVEMENT_ID_LEVEL_2", 100.0, (bool success) => {

				});
			}
			
		} else if (ScoreCount.gScore >= 251 && ScoreCount.gScore <= 400) {
			
			Redish_blue();

			if(Switcher == false){
				Switcher = true;
				GetComponent<Rigidbody> ().AddForce (Vector3.forward * 170);
				Time.timeScale = 1;	
				
				particle1.gameObject.SetActive (false);
				particle2.gameObject.SetActive (false);
				particle3.gameObject.SetActive (true);
				particle4.gameObject.SetActive (false);
				particle5.gameObject.SetActive (false);
				particle6.gameObject.SetActive (false);
				particle7.gameObject.SetActive (false);
				particle8.gameObject.SetActive (false);
				particle9.gameObject.SetActive (false);
				particle10.gameObject.SetActive (false);
				particle11.gameObject.SetActive (false);
				

				Social.ReportProgress("ACHIEVEMENT_ID_LEVEL_3", 100.0, (bool success) => {

				});
				
			}
			
		} else if (ScoreCount.gScore >= 401 && ScoreCount.gScore <= 600) {
			
			Greeny();

			if(Switcher == true){
				Switcher = false;
				GetComponent<Rigidbody> ().AddForce (Vector3.forward * 180);
				Time.timeScale = 1;	
				
				particle1.gameObject.SetActive (false);
				particle2.gameObject.SetActive (false);
				particle3.gameObject.SetActive (false);
				particle4.gameObject.SetActive (true);
				particle5.gameObject.SetActive (false);
				particle6.gameObject.SetActive (false);
				particle7.gameObject.SetActive (false);
				particle8.gameObject.SetActive (false);
				particle9.gameObject.SetActive (false);
				particle10.gameObject.SetActive (false);
				particle11.gameObject.SetActive (false);
				

				Social.ReportProgress("ACHIEVEMENT_ID_LEVEL_4", 100.0, (bool success) => {

				});
			}
			
		} else if (ScoreCount.gScore >= 601 && ScoreCount.gScore <= 800) {
			
			Grayish_magenta();

			if(Switcher == false){
				Switcher = true;
				GetComponent<Rigidbody> ().AddForce (Vector3.forward * 190);
				Time.timeScale = 1;	
				
				particle1.gameObject.SetActive (false);
				particle2.gameObject.SetActive (false);
				particle3.gameObject.SetActive (false);
				particle4.gameObject.SetActive (false);
				particle5.gameObject.SetActive (true);
				particle6.gameObject.SetActive (false);
				particle7.gameObject.SetActive (false);
				particle8.gameObject.SetActive (false);
				particle9.gameObject.SetActive (false);
				particle10.gameObject.SetActive (false);
				particle11.gameObject.SetActive (false);

				Social.ReportProgress("ACHIEVEMENT_ID_LEVEL_5", 100.0, (bool success) => {

				});
				
			}
			
		} else if (ScoreCount.gScore >= 801 && ScoreCount.gScore <= 950) {
			
			Magenta();

			if(Switcher == true){
				Switcher = false;
				GetComponent<Rigidbody> ().AddForce (Vector3.forward * 200);
				Time.timeScale = 1;	
				
				particle1.gameObject.SetActive (false);
				particle2.gameObject.SetActive (false);
				particle3.gameObject.SetActive (false);
				particle4.gameObject.SetActive (false);
				particle5.gameObject.SetActive (false);
				particle6.gameObject.SetActive (true);
				particle7.gameObject.SetActive (false);
				particle8.gameObject.SetActive (false);
				particle9.gameObject.SetActive (false);
				particle10.gameObject.SetActive (false);
				particle11.gameObject.SetActive (false);
				

				Social.ReportProgress("ACHIEVEMENT_ID_LEVEL_6", 100.0, (bool success) => {

				});
				
			}
			
		} else if (ScoreCount.gScore >= 951 && ScoreCount.gScore <= 1100) {
			
			Grayish_yellow();

			if(Switcher == false){
				Switcher = true;
				GetComponent<Rigidbody> ().AddForce (Vector3.forward * 210);
				Time.timeScale = 1;	
				
				particle1.gameObject.SetActive (false);
				particle2.gameObject.SetActive (false);
				particle3.gameObject.SetActive (false);
				particle4.gameObject.SetActive (false);
				particle5.gameObject.SetActive (false);
				particle6.gameObject.SetActive (false);
				particle7.gameObject.SetActive (true);
				particle8.gameObject.SetActive (false);
				particle9.gameObject.SetActive (false);
				particle10.gameObject.SetActive (false);
				particle11.gameObject.SetActive (false);
				

				Social.ReportProgress("ACHIEVEMENT_ID_LEVEL_7", 100.0, (bool success) => {

				});
				
			}
			
		} else if (ScoreCount.gScore >= 1101 && ScoreCount.gScore <= 1300) {
			
			Grayish_red();

			if(Switcher == true){
				Switcher = false;
				GetComponent<Rigidbody> ().AddForce (Vector3.forward * 220);
				Time.timeScale = 1;	
				
				particle1.gameObject.SetActive (false);
				particle2.gameObject.SetActive (false);
				particle3.gameObject.SetActive (false);
				particle4.gameObject.SetActive (false);
				particle5.gameObject.SetActive (false);
				particle6.gameObject.SetActive (false);
				particle7.gameObject.SetActive (false);
				particle8.gameObject.SetActive (true);
				particle9.gameObject.SetActive (false);
				particle10.gameObject.SetActive (false);
				particle11.gameObject.SetActive (false);
				

				Social.ReportProgress("ACHIEVEMENT_ID_LEVEL_8", 100.0, (bool success) => {

				});
				
			}
			
		} else if (ScoreCount.gScore >= 1301 && ScoreCount.gScore <= 1500) {
			
			Grayish_darkgreen();

			if(Switcher == false){
				Switcher = true;
				GetComponent<Rigidbody> ().AddForce (Vector3.forward * 230);
				Time.timeScale = 1;	
				
				particle1.gameObject.SetActive (false);
				particle2.gameObject.SetActive (false);
				particle3.gameObject.SetActive (false);
				particle4.gameObject.SetActive (false);
				particle5.gameObject.SetActive (false);
				particle6.gameObject.SetActive (false);
				particle7.gameObject.SetActive (false);
				particle8.gameObject.SetActive (false);
				particle9.gameObject.SetActive (true);
				particle10.gameObject.SetActive (false);
				particle11.gameObject.SetActive (false);
				

				Social.ReportProgress("ACHIEVEMENT_ID_LEVEL_9", 100.0, (bool success) => {

				});
				
			}
			
		} else if (ScoreCount.gScore >= 1501 && ScoreCount.gScore <= 2000) {
			
			BlackySet();

			if(Switcher == true){
				Switcher = false;
				GetComponent<Rigidbody> ().AddForce (Vector3.forward * 250);
				Time.timeScale = 1;	
				
				particle1.gameObject.SetActive (false);
				particle2.gameObject.SetActive (false);
				particle3.gameObject.SetActive (false);
				particle4.gameObject.SetActive (false);
				particle5.gameObject.SetActive (false);
				particle6.gameObject.SetActive (false);
				particle7.gameObject.SetActive (false);
				particle8.gameObject.SetActive (false);
				particle9.gameObject.SetActive (false);
				particle10.gameObject.SetActive (true);
				particle11.gameObject.SetActive (false);
				

				Social.ReportProgress("ACHIEVEMENT_ID_LEVEL_10", 100.0, (bool success) => {

				});
				
			}
			
		} else if (ScoreCount.gScore >= 2001) {
			
			// Open-ended top band: any score from 2001 upward stays here and re-applies the white
			// fog lerp every step.
			WhitySet();

			if(Switcher == false){
				Switcher = true;
				GetComponent<Rigidbody> ().AddForce (Vector3.forward * 300);
				Time.timeScale = 1;	
				
				// Unlike the other bands, two particle objects end up active here: the first
				// band's and this band's own.
				particle1.gameObject.SetActive (true);
				particle2.gameObject.SetActive (false);
				particle3.gameObject.SetActive (false);
				particle4.gameObject.SetActive (false);
				particle5.gameObject.SetActive (false);
				particle6.gameObject.SetActive (false);
				particle7.gameObject.SetActive (false);
				particle8.gameObject.SetActive (false);
				particle9.gameObject.SetActive (false);
				particle10.gameObject.SetActive (false);
				particle11.gameObject.SetActive (true);
				

				Social.ReportProgress("ACHIEVEMENT_ID_LEVEL_11", 100.0, (bool success) => {

				});
				
			}
			
		}
		
	}
	
}
