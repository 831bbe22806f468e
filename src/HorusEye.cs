using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Spins its object at 10 degrees per second around Y and restores normal time scale when it
/// starts.
/// </summary>
public class HorusEye : MonoBehaviour {

	// Use this for initialization
	void Start () {
		Time.timeScale = 1;
	}
	
	// Update is called once per frame
	void Update () {
		transform.Rotate(new Vector3(0,10,0)*Time.deltaTime);
	}
}
