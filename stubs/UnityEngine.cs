// Stand-in for the Unity engine: the members that the scripts, the example and the tests call.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine {

	public struct Vector3 {
		public float x, y, z;

		public Vector3 (float x, float y, float z) {
			this.x = x; this.y = y; this.z = z;
		}

		public static Vector3 operator - (Vector3 a, Vector3 b) => new Vector3 (a.x - b.x, a.y - b.y, a.z - b.z);

		public static float Distance (Vector3 a, Vector3 b) {
			Vector3 d = a - b;
			return (float) Math.Sqrt (d.x * d.x + d.y * d.y + d.z * d.z);
		}

		// Moves current at most maxDistanceDelta toward target, never past it.
		public static Vector3 MoveTowards (Vector3 current, Vector3 target, float maxDistanceDelta) {
			Vector3 d = target - current;
			float k = maxDistanceDelta / Distance (target, current);
			return k >= 1f ? target : new Vector3 (current.x + d.x * k, current.y + d.y * k, current.z + d.z * k);
		}

		public override string ToString () {
			return $"({x:F1}, {y:F1}, {z:F1})";
		}
	}

	public struct Quaternion {
		public float x, y, z, w;

		// The turn about y (yaw), then about x (pitch), that points the forward axis along forward.
		public static Quaternion LookRotation (Vector3 forward) {
			double yaw = Math.Atan2 (forward.x, forward.z) / 2, pitch = Math.Atan2 (-forward.y, Math.Sqrt (forward.x * forward.x + forward.z * forward.z)) / 2;
			return new Quaternion { x = (float) (Math.Cos (yaw) * Math.Sin (pitch)), y = (float) (Math.Sin (yaw) * Math.Cos (pitch)),
				z = (float) (-Math.Sin (yaw) * Math.Sin (pitch)), w = (float) (Math.Cos (yaw) * Math.Cos (pitch)) };
		}
	}

	public class Object {
		public string name;
		internal float destroyAt = float.PositiveInfinity;

		/// <summary>
		/// Unlike Unity, which copies the original with its components, this makes a bare object
		/// that keeps only the name plus "(Clone)", the position and the rotation.
		/// </summary>
		public static Object Instantiate (Object original, Vector3 position, Quaternion rotation) {
			var copy = new GameObject (original.name + "(Clone)");
			copy.transform.position = position;
			copy.transform.rotation = rotation;
			return copy;
		}

		// Removes obj after t seconds of game time.
		public static void Destroy (Object obj, float t) {
			// The frame loop reads destroyAt only on GameObjects, so a component passed here
			// stays, where Unity would remove that component.
			obj.destroyAt = Time.time + t;
		}
	}

	public class GameObject : Object {
		public string tag = "Untagged";
		public Transform transform;
		public bool activeSelf { get; private set; } = true;
		internal List<Component> components = new List<Component> ();

		public GameObject (string name) {
			this.name = name;
			transform = AddComponent<Transform> ();
			Engine.objects.Add (this);
		}

		public T AddComponent<T> () where T : Component, new () {
			var component = new T { gameObject = this };
			components.Add (component);
			return component;
		}

		public T GetComponent<T> () {
			return components.OfType<T> ().FirstOrDefault ();
		}

		/// <summary>
		/// Only flips the flag; Unity also calls OnEnable or OnDisable.
		/// </summary>
		public void SetActive (bool value) {
			activeSelf = value;
		}

		public static GameObject Find (string name) {
			return Engine.objects.FirstOrDefault (o => o.activeSelf && o.name == name);
		}
	}

	public class Component : Object {
		public GameObject gameObject { get; internal set; }
		public Transform transform => gameObject.transform;
		public string tag => gameObject.tag;
	}

	public class Transform : Component {
		public Vector3 position;
		public Quaternion rotation = new Quaternion { w = 1f };

		public void LookAt (Transform target) {
			rotation = Quaternion.LookRotation (target.position - position);
		}
	}

	public class Collider : Component {
	}

	public class Animation : Component {
		public string playing;

		public void Play (string clip) {
			playing = clip;
		}
	}

	public class WaitForSeconds {
		public float seconds;

		public WaitForSeconds (float seconds) {
			this.seconds = seconds;
		}
	}

	public class MonoBehaviour : Component {
		internal bool started;
		List<(IEnumerator routine, float wake)> routines = new List<(IEnumerator, float)> ();

		// Runs routine to its yield; WaitForSeconds wakes it after that much game time, null next frame.
		public void StartCoroutine (IEnumerator routine) {
			if (routine.MoveNext ())
				routines.Add ((routine, Time.time + (routine.Current is WaitForSeconds wait ? wait.seconds : 0f)));
		}

		internal void Resume () {
			foreach (var r in routines.Where (r => r.wake <= Time.time).ToList ()) {
				routines.Remove (r);
				StartCoroutine (r.routine);
			}
		}

		// Calls a message such as Start or OnTriggerEnter, private or not, as Unity does.
		internal void Send (string message, params object[] args) {
			GetType ().GetMethod (message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke (this, args);
		}
	}

	public static class Time {
		public static float deltaTime, time, timeScale = 1f;
	}

	public static class Application {
		public static string[] levels;
		public static Action<string> makeLevel;
		public static int loadedLevel;
		public static string loadedLevelName => levels[loadedLevel];

		public static void LoadLevel (string name) {
			LoadLevel (Array.IndexOf (levels, name));
		}

		// The host makes the objects of the scene opened.
		public static void LoadLevel (int index) {
			// Loads within the call; Unity finishes a level load at the next frame.
			Engine.objects.Clear ();
			loadedLevel = index;
			makeLevel (levels[index]);
		}

		public static void OpenURL (string url) {
			Console.WriteLine ("URL opened: " + url);
		}
	}

	public static class PlayerPrefs {
		/// <summary>
		/// Kept in memory for the process; Unity saves PlayerPrefs to disk.
		/// </summary>
		static Dictionary<string, int> ints = new Dictionary<string, int> ();

		public static int GetInt (string key) {
			return ints.GetValueOrDefault (key);
		}

		public static void SetInt (string key, int value) {
			ints[key] = value;
		}
	}

	// Unity's own part: the objects of the open scene and the frame loop.
	public static class Engine {
		public static List<GameObject> objects = new List<GameObject> ();
		static HashSet<(GameObject, GameObject)> touching = new HashSet<(GameObject, GameObject)> ();

		public static void Frame (float length) {
			Time.deltaTime = length * Time.timeScale;
			Time.time += Time.deltaTime;
			Each (b => {
				if (!b.started) {
					b.started = true;
					b.Send ("Start");
				}
			});
			Each (b => {
				if (b.started)
					b.Send ("Update");
			});
			Each (b => b.Resume ());
			objects.RemoveAll (o => o.destroyAt <= Time.time);
			var bodies = objects.Where (o => o.activeSelf && o.GetComponent<Collider> () != null).ToList ();
			for (int i = 0; i < bodies.Count; i++)
				for (int j = i + 1; j < bodies.Count; j++) {
					var pair = (bodies[i], bodies[j]);
					// Touching means centers within 1 unit, whatever the collider's size, with no
					// trigger flag or Rigidbody needed, unlike Unity.
					if (Vector3.Distance (bodies[i].transform.position, bodies[j].transform.position) > 1f)
						touching.Remove (pair);
					else if (touching.Add (pair)) {
						Enter (bodies[i], bodies[j]);
						Enter (bodies[j], bodies[i]);
					}
				}
		}

		// Calls act on each script of each active object still in the scene.
		static void Each (Action<MonoBehaviour> act) {
			foreach (var o in objects.ToList ())
				foreach (var b in o.components.OfType<MonoBehaviour> ().ToList ())
					if (o.activeSelf && objects.Contains (o))
						act (b);
		}

		static void Enter (GameObject o, GameObject other) {
			foreach (var b in o.components.OfType<MonoBehaviour> ().ToList ())
				b.Send ("OnTriggerEnter", other.GetComponent<Collider> ());
		}
	}
}
