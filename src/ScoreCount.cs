using UnityEngine;

/// <summary>
/// Holds the score shared by the scene: each gate left adds a point, ChangeEnvironment reads it.
/// </summary>
public class ScoreCount : MonoBehaviour {
	
	public static int gScore;
}
