// Stand-in for the Unity engine: a plain replacement, not Unity. It holds only what the scripts in src/
// call, plus what the example needs to drive it (AddComponent, a frame, the scene's objects).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Reflection;

namespace UnityEngine.SceneManagement { }
namespace UnityEngine.Advertisements { }

namespace UnityEngine {

	public enum KeyCode { None, Escape }
	public enum AndroidActivityIndicatorStyle { Large }

	public struct Vector3 {
		public float x, y, z;

		public Vector3 (float x, float y, float z) {
			this.x = x; this.y = y; this.z = z;
		}

		// Moves by at most maxDistanceDelta and stops on the target
		public static Vector3 MoveTowards (Vector3 current, Vector3 target, float maxDistanceDelta) {
			float dx = target.x - current.x, dy = target.y - current.y, dz = target.z - current.z;
			float dist = (float)Math.Sqrt (dx * dx + dy * dy + dz * dz);
			if (dist <= maxDistanceDelta || dist == 0)
				return target;
			float k = maxDistanceDelta / dist;
			return new Vector3 (current.x + dx * k, current.y + dy * k, current.z + dz * k);
		}

		public override string ToString () {
			return string.Format (CultureInfo.InvariantCulture, "({0:F2}, {1:F2}, {2:F2})", x, y, z);
		}
	}

	public class GameObject {
		// the objects of the loaded scene
		public static List<GameObject> all = new List<GameObject> ();

		public string name;
		public string tag = "Untagged";
		public Transform transform;
		bool active = true;
		List<Component> components = new List<Component> ();

		public GameObject (string name) {
			this.name = name;
			transform = new Transform ();
			transform.gameObject = this;
			all.Add (this);
		}

		public bool activeSelf { get { return active; } }

		public void SetActive (bool value) {
			if (value == active)
				return;
			active = value;
			foreach (MonoBehaviour b in GetComponents<MonoBehaviour> ()) {
				if (value)
					b.Call ("OnEnable");
				else {
					b.routines.Clear ();
					b.Call ("OnDisable");
				}
			}
		}

		public Component AddComponent (Type type) {
			Component c = (Component)Activator.CreateInstance (type);
			c.gameObject = this;
			components.Add (c);
			return c;
		}

		public T AddComponent<T> () where T : Component {
			return (T)AddComponent (typeof (T));
		}

		public T GetComponent<T> () where T : Component {
			foreach (Component c in components)
				if (c is T)
					return (T)c;
			return null;
		}

		public List<T> GetComponents<T> () where T : Component {
			List<T> list = new List<T> ();
			foreach (Component c in components)
				if (c is T)
					list.Add ((T)c);
			return list;
		}
	}

	public class Component {
		public GameObject gameObject;

		public Transform transform { get { return gameObject.transform; } }

		public T GetComponent<T> () where T : Component {
			return gameObject.GetComponent<T> ();
		}
	}

	public class Transform : Component {
		public Vector3 position;
		public Vector3 eulerAngles;

		// adds to the rotation
		public void Rotate (float xAngle, float yAngle, float zAngle) {
			// Angles are added as plain numbers, so they can go negative or past 360, unlike
			// Unity, whose eulerAngles read back within 0 to 360.
			eulerAngles = new Vector3 (eulerAngles.x + xAngle, eulerAngles.y + yAngle, eulerAngles.z + zAngle);
		}
	}

	public class WaitForSeconds {
		public float seconds;

		public WaitForSeconds (float seconds) {
			this.seconds = seconds;
		}
	}

	public class MonoBehaviour : Component {
		internal class Routine {
			public IEnumerator body;
			public double wakeAt;
		}

		// scaled time since the start, which WaitForSeconds counts
		static double now;
		bool started;
		internal List<Routine> routines = new List<Routine> ();

		public static void print (object message) {
			Debug.Log (message);
		}

		public void StartCoroutine (IEnumerator routine) {
			Routine r = new Routine ();
			r.body = routine;
			if (Step (r))
				routines.Add (r);
		}

		public void StartCoroutine (string methodName) {
			StartCoroutine ((IEnumerator)Call (methodName));
		}

		// runs the routine up to its next yield; false when it has ended
		static bool Step (Routine r) {
			if (!r.body.MoveNext ())
				return false;
			WaitForSeconds wait = r.body.Current as WaitForSeconds;
			r.wakeAt = now + (wait == null ? 0 : wait.seconds);
			return true;
		}

		// calls the script's method of that name, if it has one
		public void SendMessage (string methodName, object value) {
			// Only this script's own method is called and a missing one is passed over, unlike
			// Unity, which calls every script on the object and by default logs an error when none
			// has the method.
			Call (methodName, value);
		}

		internal object Call (string methodName, params object[] args) {
			MethodInfo m = GetType ().GetMethod (methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic,
				null, Array.ConvertAll (args, a => a.GetType ()), null);
			return m == null ? null : m.Invoke (this, args);
		}

		// one frame of the player: Start, then Update, then the coroutines of the shown objects
		public static void RunFrame (float seconds) {
			Time.deltaTime = seconds * Time.timeScale;
			now += Time.deltaTime;
			List<MonoBehaviour> scripts = new List<MonoBehaviour> ();
			foreach (GameObject o in new List<GameObject> (GameObject.all))
				scripts.AddRange (o.GetComponents<MonoBehaviour> ());
			foreach (MonoBehaviour b in scripts)
				if (b.gameObject.activeSelf && !b.started) {
					b.started = true;
					b.Call ("Start");
				}
			foreach (MonoBehaviour b in scripts)
				if (b.gameObject.activeSelf && b.started)
					b.Call ("Update");
			foreach (MonoBehaviour b in scripts)
				foreach (Routine r in new List<Routine> (b.routines))
					if (b.routines.Contains (r) && now >= r.wakeAt - 1e-6 && !Step (r))
						b.routines.Remove (r);
		}
	}

	public static class Time {
		public static float timeScale = 1;
		public static float deltaTime;
	}

	public static class Application {
		public static int loadedLevel;
		// the scene asked for by LoadLevel, -1 for none: the player loads it when the click or frame is over
		public static int levelToLoad = -1;
		public static bool hasQuit;

		public static void LoadLevel (int index) {
			levelToLoad = index;
		}

		// there is no browser here
		public static void OpenURL (string url) {
			Console.WriteLine ("open " + url);
		}

		public static void Quit () {
			hasQuit = true;
		}
	}

	public static class PlayerPrefs {
		const string file = "PlayerPrefs.txt";
		static Dictionary<string, int> values = new Dictionary<string, int> ();

		static PlayerPrefs () {
			if (File.Exists (file))
				foreach (string line in File.ReadAllLines (file)) {
					string[] parts = line.Split (' ');
					values[parts[0]] = int.Parse (parts[1]);
				}
		}

		public static int GetInt (string key) {
			int value;
			return values.TryGetValue (key, out value) ? value : 0;
		}

		public static void SetInt (string key, int value) {
			values[key] = value;
		}

		/// <summary>
		/// Writes "key value" lines to PlayerPrefs.txt in the working folder, unlike Unity, which
		/// keeps them in each platform's own storage.
		/// </summary>
		public static void Save () {
			List<string> lines = new List<string> ();
			foreach (KeyValuePair<string, int> v in values)
				lines.Add (v.Key + " " + v.Value);
			File.WriteAllLines (file, lines);
		}
	}

	public static class Input {
		// the key pressed before this frame
		public static KeyCode pressed = KeyCode.None;

		public static bool GetKeyDown (KeyCode key) {
			return key == pressed;
		}

		public static bool GetKey (KeyCode key) {
			// True only in the one frame the key is pressed, unlike Unity, where GetKey stays true
			// on every frame that the key is held down.
			return key == pressed;
		}
	}

	public static class Debug {
		public static void Log (object message) {
			Console.WriteLine (message);
		}

		public static void LogError (object message) {
			Console.WriteLine (message);
		}
	}

	public static class AudioListener {
		public static float volume = 1;
		public static bool pause;
	}

	public class AudioClip {
		public string name;

		public AudioClip (string name) {
			this.name = name;
		}
	}

	public class Sprite {
		public string name;

		public Sprite (string name) {
			this.name = name;
		}
	}

	public class AudioSource : Component {
		public AudioClip clip;

		public void Play () {
			PlayClipAtPoint (clip, transform.position);
		}

		// prints the clip that a player hears
		public static void PlayClipAtPoint (AudioClip clip, Vector3 position) {
			if (clip != null && !AudioListener.pause && AudioListener.volume > 0)
				Console.WriteLine ("sound " + clip.name);
		}
	}

	public class Collider : Component { }

	public class Collision {
		public GameObject gameObject;
	}

	// the device's spinner: nothing to show here
	public static class Handheld {
		public static void SetActivityIndicatorStyle (AndroidActivityIndicatorStyle style) { }

		public static void StartActivityIndicator () { }
	}
}

namespace UnityEngine.UI {

	public class Image : Component {
		public Sprite sprite;
	}

	public class Text : Component {
		public string text = "";
	}

	public class Scrollbar : Component {
		float v;

		// kept within 0 to 1
		public float value {
			get { return v; }
			set { v = Math.Max (0, Math.Min (1, value)); }
		}
	}

	public class ScrollRect : Component {
		public Scrollbar horizontalScrollbar;
	}
}
