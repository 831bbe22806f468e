// A plain stand-in for the Unity engine, not the engine itself: only the members that the game's
// scripts, the example and the tests call. It renders, plays and simulates nothing beyond what is
// written here; Social stands in for Game Center, and Engine (stand-in only) holds the loaded
// objects and runs the engine's frame loop over them.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine.UI { }
namespace UnityEngine.SocialPlatforms { }
namespace UnityEngine.SocialPlatforms.GameCenter { }

namespace UnityEngine {
	public record struct Color (float r, float g, float b, float a = 1) {
		public static Color white => new Color (1, 1, 1);
		public static Color black => new Color (0, 0, 0);
		public static Color gray => new Color (0.5f, 0.5f, 0.5f);
		public static Color yellow => new Color (1, 1, 0);
		public static Color magenta => new Color (1, 0, 1);
		public static Color red => new Color (1, 0, 0);
		public static Color blue => new Color (0, 0, 1);

		/// <summary>
		/// Moves from one colour toward the other by t, held to 0 to 1.
		/// </summary>
		public static Color Lerp (Color from, Color to, float t) {
			t = Mathf.Clamp (t, 0, 1);
			return new Color (from.r + (to.r - from.r) * t, from.g + (to.g - from.g) * t, from.b + (to.b - from.b) * t, from.a + (to.a - from.a) * t);
		}
	}

	public record struct Vector3 (float x, float y, float z) {
		public static Vector3 forward => new Vector3 (0, 0, 1);
		public static Vector3 operator * (Vector3 v, float d) => new Vector3 (v.x * d, v.y * d, v.z * d);
		public static Vector3 operator + (Vector3 a, Vector3 b) => new Vector3 (a.x + b.x, a.y + b.y, a.z + b.z);
	}

	public static class Mathf {
		public static float Clamp (float value, float min, float max) => Math.Clamp (value, min, max);
	}

	public static class Time {
		public static float timeScale = 1;
		/// <summary>
		/// The current frame's seconds, scaled by timeScale; set by Engine.RunFrame.
		/// </summary>
		public static float deltaTime { get; internal set; }
	}

	public static class RenderSettings {
		public static Color fogColor;
	}

	public static class Debug {
		public static void Log (object message) => Console.WriteLine (message);
		public static void LogWarning (object message) => Console.WriteLine ("Warning: " + message);
	}

	/// <summary>
	/// Stands in for Game Center: logs each report and answers that it was not sent, as no player
	/// is signed in.
	/// </summary>
	public static class Social {
		public static void ReportProgress (string achievementID, double progress, Action<bool> callback) {
			Debug.Log ("Achievement " + achievementID + " reported at " + progress + "%");
			callback (false);
		}
	}

	/// <summary>
	/// Stand-in only: the loaded objects and the frame loop that the engine runs over them.
	/// </summary>
	public static class Engine {
		public static readonly List<GameObject> objects = new List<GameObject> ();

		/// <summary>
		/// Runs one frame of the given seconds on the active objects: Start where it has not run,
		/// then FixedUpdate, then Update, then one step of each waiting coroutine.
		/// </summary>
		public static void RunFrame (float seconds) {
			Time.deltaTime = seconds * Time.timeScale;
			foreach (MonoBehaviour behaviour in Behaviours ().Where (b => !b.started)) {
				behaviour.started = true;
				behaviour.Call ("Start");
			}
			foreach (MonoBehaviour behaviour in Behaviours ()) behaviour.Call ("FixedUpdate");
			foreach (MonoBehaviour behaviour in Behaviours ()) behaviour.Call ("Update");
			foreach (MonoBehaviour behaviour in Behaviours ()) behaviour.coroutines.RemoveAll (routine => !routine.MoveNext ());
		}

		static MonoBehaviour[] Behaviours () => objects.Where (o => o.activeSelf).SelectMany (o => o.components.OfType<MonoBehaviour> ()).ToArray ();
	}

	public class GameObject {
		public string name;
		public Transform transform { get; }
		public bool activeSelf { get; private set; } = true;
		internal readonly List<Component> components = new List<Component> ();

		public GameObject (string name) {
			this.name = name;
			transform = new Transform { gameObject = this };
			Engine.objects.Add (this);
		}

		public GameObject gameObject => this;

		/// <summary>
		/// The first active object with this name, or null.
		/// </summary>
		public static GameObject Find (string name) => Engine.objects.FirstOrDefault (o => o.activeSelf && o.name == name);

		public void SetActive (bool value) => activeSelf = value;

		public T AddComponent<T> () where T : Component, new () {
			T component = new T { gameObject = this };
			components.Add (component);
			component.Call ("Awake");
			return component;
		}

		public T GetComponent<T> () => components.OfType<T> ().FirstOrDefault ();

		/// <summary>
		/// Calls the method of that name, private ones too, on each of this object's components.
		/// </summary>
		public void SendMessage (string methodName, object value) {
			foreach (Component component in components.ToArray ()) component.Call (methodName, value);
		}
	}

	public class Component {
		public GameObject gameObject { get; internal set; }
		public Transform transform => gameObject.transform;

		public T GetComponent<T> () => gameObject.GetComponent<T> ();

		internal void Call (string methodName, params object[] args) {
			MethodInfo method = GetType ().GetMethod (methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			method?.Invoke (this, BindingFlags.DoNotWrapExceptions, null, method.GetParameters ().Length == 0 ? null : args, null);
		}
	}

	public class MonoBehaviour : Component {
		internal bool started;
		internal readonly List<IEnumerator> coroutines = new List<IEnumerator> ();

		/// <summary>
		/// Runs the routine to its first yield; Engine.RunFrame steps it once a frame after that.
		/// </summary>
		public void StartCoroutine (IEnumerator routine) {
			if (routine.MoveNext ()) coroutines.Add (routine);
		}
	}

	public class Transform : Component {
		public Vector3 eulerAngles;

		public void Rotate (Vector3 eulers) => eulerAngles += eulers;
	}

	public class Material {
		readonly Dictionary<string, Color> colors = new Dictionary<string, Color> ();

		public void SetColor (string name, Color value) => colors[name] = value;
		public Color GetColor (string name) => colors.GetValueOrDefault (name);
	}

	public class Renderer : Component {
		public Material material = new Material ();
	}

	public class Rigidbody : Component {
		public float mass = 1;
		public Vector3 velocity;

		/// <summary>
		/// Changes velocity by force × deltaTime / mass.
		/// </summary>
		public void AddForce (Vector3 force) => velocity += force * (Time.deltaTime / mass);
	}

	public class Collider : Component { }

	public class CanvasGroup : Component {
		public float alpha = 1;
	}

	public class AudioClip {
		public string name;
	}

	/// <summary>
	/// Plays nothing: Play only marks the source as playing.
	/// </summary>
	public class AudioSource : Component {
		public AudioClip clip;
		public bool isPlaying { get; private set; }

		public void Play () => isPlaying = true;
	}
}
