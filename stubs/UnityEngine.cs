// Stand-in for the Unity engine: the members used here, a scene and a player loop.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine {
	public struct Vector3 {
		public float x, y, z;
		public Vector3 (float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
		/// <summary>
		/// Unlike Unity's Lerp, which clamps t to the range 0 to 1, this stub extrapolates when t
		/// is outside that range.
		/// </summary>
		public static Vector3 Lerp (Vector3 a, Vector3 b, float t) => new (a.x + (b.x - a.x) * t, a.y + (b.y - a.y) * t, a.z + (b.z - a.z) * t);
		public override string ToString () => $"({x:F2}, {y:F2}, {z:F2})";
	}

	public class Transform { public Vector3 position; }
	public class Sprite { public string name; }

	public class GameObject {
		public string name;
		public Transform transform = new ();
		internal List<Component> components = new ();
		public GameObject (string name) { this.name = name; PlayerLoop.objects.Add (this); }
		public static GameObject Find (string name) => PlayerLoop.objects.Find (o => o.name == name);
		public T AddComponent<T> () where T : Component, new () { T c = new () { gameObject = this }; components.Add (c); return c; }
	}

	public class Component {
		public GameObject gameObject { get; internal set; }
		public Transform transform => gameObject.transform;
		public T GetComponent<T> () => gameObject.components.OfType<T> ().FirstOrDefault ();
	}

	public class SpriteRenderer : Component { public Sprite sprite; }
	/// <summary>
	/// Camera.main is a settable static field here, while Unity's is a read-only property that
	/// looks up the camera tagged MainCamera.
	/// </summary>
	public class Camera : Component { public static Camera main; public float orthographicSize, aspect; }

	public class MonoBehaviour : Component {
		internal bool started;
		public void StartCoroutine (IEnumerator routine) { if (routine.MoveNext ()) PlayerLoop.coroutines.Add (routine); }
	}

	public static class Time { public static float timeSinceLevelLoad; }
	public static class Debug { public static void Log (object message) => Console.WriteLine (message); }

	public class WWW {
		public static string folder = "stubs/www";
		public string text, error;
		public WWW (string url) {
			var uri = new Uri (url);
			try { text = File.ReadAllText (folder + "/" + uri.Host + uri.AbsolutePath); } catch (IOException e) { error = e.Message; }
		}
	}

	// A frame: each Start once, each Update, a step of each coroutine, then the clock.
	public static class PlayerLoop {
		internal static List<GameObject> objects = new ();
		internal static List<IEnumerator> coroutines = new ();

		public static void NewScene () { objects.Clear (); coroutines.Clear (); Time.timeSinceLevelLoad = 0; }

		public static void Frame (float deltaTime) {
			var running = coroutines.ToArray ();
			var behaviours = objects.SelectMany (o => o.components).OfType<MonoBehaviour> ().ToArray ();
			foreach (var b in behaviours.Where (b => !b.started)) {
				b.started = true;
				if (Call (b, "Start") is IEnumerator routine) b.StartCoroutine (routine);
			}
			foreach (var b in behaviours) Call (b, "Update");
			// Yielded values are ignored, so unlike Unity a WaitForSeconds does not delay the next
			// step.
			foreach (var r in running) if (!r.MoveNext ()) coroutines.Remove (r);
			Time.timeSinceLevelLoad += deltaTime;
		}

		static object Call (MonoBehaviour b, string name) => b.GetType ().GetMethod (name, BindingFlags.Instance | BindingFlags.NonPublic)?.Invoke (b, null);
	}
}
