// The example plays the Unity player's part: it builds the scenes, runs frames and takes typed commands.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

public static class Game {

	/// <summary>
	/// Scene 0 builds these scripts and every other scene number builds levelScene; the array order
	/// is the order of the holders, and so the order in which RunFrame calls the scripts' Start and
	/// Update.
	/// </summary>
	static Type[] menuScene = { typeof (GameMenu), typeof (MainMenu), typeof (Mainmainu), typeof (Levels),
		typeof (Levelselection), typeof (levels) };
	static Type[] levelScene = { typeof (levelactive), typeof (LevelsSelection), typeof (Timer), typeof (CanvesScripts),
		typeof (Gameplaymenu), typeof (Mainmainu), typeof (completeandfail), typeof (control2), typeof (level_1),
		typeof (Level4to7), typeof (Rotate), typeof (moveToPlayer), typeof (moveFromPlayer), typeof (SoundManager) };

	// the objects that hold the scripts, one a script
	static List<GameObject> holders = new List<GameObject> ();
	// what the player saw after the last command
	static Dictionary<string, string> seen = new Dictionary<string, string> ();

	static void Main () {
		Load (0);
		Report ();
		string line;
		// Stops at end of input, or before the next read once a script has called
		// Application.Quit.
		while (!Application.hasQuit && (line = Console.ReadLine ()) != null) {
			if (line.Trim () == "")
				continue;
			// Echoing piped commands keeps each command next to the lines it caused in the
			// transcript.
			if (Console.IsInputRedirected)
				Console.WriteLine ("> " + line);
			try {
				Run (line);
			} catch (Exception e) {
				// GetBaseException unwraps the TargetInvocationException from a clicked method, so
				// the script's own message is printed; one bad command does not end the loop.
				Console.WriteLine ("error: " + e.GetBaseException ().Message);
			}
		}
		if (Application.hasQuit)
			Console.WriteLine ("the game quit");
	}

	// builds scene n in place of the old one and runs its first frame
	public static void Load (int scene) {
		// Deactivating calls OnDisable and clears each script's coroutines, so no routine of the
		// old scene wakes up in the new one; the copy guards against handlers that change the
		// list.
		foreach (GameObject o in new List<GameObject> (GameObject.all))
			o.SetActive (false);
		GameObject.all.Clear ();
		holders.Clear ();
		// Time and AudioListener values outlive a scene, so their last printed values are kept and
		// reprinted only on a real change.
		foreach (string key in new List<string> (seen.Keys))
			if (!key.StartsWith ("Time.") && !key.StartsWith ("AudioListener."))
				seen.Remove (key);
		Application.loadedLevel = scene;
		Console.WriteLine ("scene " + scene);
		foreach (Type type in scene == 0 ? menuScene : levelScene) {
			GameObject holder = new GameObject (type.Name);
			holders.Add (holder);
			// With this clip, a script's Play prints for example "sound Levels.click".
			holder.AddComponent<AudioSource> ().clip = new AudioClip (type.Name + ".click");
			Component script = holder.AddComponent (type);
			// Only public fields declared on the script itself are filled; fields that Placeholder
			// has no value for keep their defaults.
			foreach (FieldInfo f in type.GetFields (BindingFlags.Instance | BindingFlags.Public | BindingFlags.DeclaredOnly)) {
				object value = Placeholder (type.Name + "." + f.Name, f.FieldType);
				if (value != null)
					f.SetValue (script, value);
			}
		}
		// Needs the placeholder CanvesScripts.pause_panel, which exists only if CanvesScripts
		// declares a public field of that name.
		if (scene != 0)
			Find ("CanvesScripts.pause_panel").AddComponent<music_controler> ();
		// A zero-length frame runs Start, and one Update, without moving time.
		MonoBehaviour.RunFrame (0);
	}

	// a blank stand-in for what the scene would fill in
	static object Placeholder (string name, Type type) {
		if (type.IsArray) {
			// Arrays get ten elements named by index, such as lockImages0 to lockImages9.
			Array items = Array.CreateInstance (type.GetElementType (), 10);
			for (int i = 0; i < 10; i++)
				items.SetValue (Placeholder (name + i, type.GetElementType ()), i);
			return items;
		}
		if (type == typeof (Sprite))
			return new Sprite (name);
		if (type == typeof (AudioClip))
			return new AudioClip (name);
		if (type != typeof (GameObject) && !typeof (Component).IsAssignableFrom (type))
			return null;
		GameObject o = new GameObject (name);
		// Only names containing "lock" in any case start shown; this happens before any script is
		// added, so no OnEnable or OnDisable runs.
		o.SetActive (name.ToLower ().Contains ("lock"));
		if (type == typeof (Transform)) {
			// Every Transform placeholder sits at x = 10, away from the holders, which start at
			// the origin.
			o.transform.position = new Vector3 (10, 0, 0);
			return o.transform;
		}
		if (type == typeof (Text))
			return o.AddComponent<Text> ();
		if (type == typeof (ScrollRect)) {
			ScrollRect scroll = o.AddComponent<ScrollRect> ();
			scroll.horizontalScrollbar = o.AddComponent<Scrollbar> ();
			return scroll;
		}
		o.AddComponent<Image> ();
		return o;
	}

	public static GameObject Find (string name) {
		// Gives the first object of the current scene with that name, or null.
		return GameObject.all.Find (o => o.name == name);
	}

	// does one typed command, then prints what changed for the player
	public static void Run (string line) {
		string[] words = line.Trim ().Split (' ');
		string arg = words.Length > 1 ? words[1] : "";
		switch (words[0]) {
		case "click":
			// "click Levels.Level1" finds the holder named Levels; its first MonoBehaviour is the
			// script, since AudioSource is not one; only a public method with no parameters
			// matches.
			string[] parts = arg.Split ('.');
			GameObject holder = holders.Find (o => o.name == parts[0]);
			MonoBehaviour script = holder == null ? null : holder.GetComponent<MonoBehaviour> ();
			MethodInfo method = script == null || parts.Length < 2 ? null : script.GetType ().GetMethod (parts[1], Type.EmptyTypes);
			if (method == null)
				Console.WriteLine ("no button " + arg);
			else
				method.Invoke (script, null);
			break;
		case "key":
			// The key is down for one 1/60 s frame and then released, so GetKeyDown sees it once.
			Input.pressed = (KeyCode)Enum.Parse (typeof (KeyCode), arg);
			Frame (1f / 60);
			Input.pressed = KeyCode.None;
			break;
		case "hit":
			Collision collision = new Collision ();
			collision.gameObject = Other (arg);
			Send ("OnCollisionEnter", collision);
			break;
		case "enter":
			Send ("OnTriggerEnter", Other (arg).AddComponent<Collider> ());
			break;
		case "wait":
			// Seconds become whole frames: "wait 0.1" is 6 frames and "wait 2.9" is 174. Invariant
			// culture makes "0.1" parse in any locale.
			double frames = Math.Round (double.Parse (arg, CultureInfo.InvariantCulture) * 60);
			for (int i = 0; i < frames && !Application.hasQuit; i++)
				Frame (1f / 60);
			break;
		default:
			Console.WriteLine ("commands: click Script.method, key Escape, hit TAG, enter TAG, wait SECONDS");
			break;
		}
		// A scene asked for by a click is loaded before Report, so the report shows the new scene.
		Settle ();
		Report ();
	}

	static void Frame (float seconds) {
		MonoBehaviour.RunFrame (seconds);
		// Loading after each frame lets the rest of a wait run in the new scene.
		Settle ();
	}

	// a scene asked for during the click or frame loads once it is over
	static void Settle () {
		// Repeats because the first frame of a freshly loaded scene may ask for yet another scene.
		while (Application.levelToLoad >= 0) {
			int scene = Application.levelToLoad;
			Application.levelToLoad = -1;
			Load (scene);
		}
	}

	// an object with that tag, outside the scene, for a collision or trigger
	static GameObject Other (string tag) {
		GameObject o = new GameObject (tag);
		o.tag = tag;
		// Taken out of the scene so that Report, Find, Send and frames never see it.
		GameObject.all.Remove (o);
		return o;
	}

	static void Send (string method, object value) {
		// Goes to every script on each shown object, holders and the pause panel alike.
		foreach (GameObject o in new List<GameObject> (GameObject.all))
			if (o.activeSelf)
				foreach (MonoBehaviour b in o.GetComponents<MonoBehaviour> ())
					b.SendMessage (method, value);
	}

	static string Number (float value) {
		// Up to three decimals with trailing zeros dropped: 0.4 prints "0.4" and 1 prints "1".
		return value.ToString ("0.###", CultureInfo.InvariantCulture);
	}

	// prints one line for each thing that changed; a new scene lists only what it shows
	static void Report () {
		Dictionary<string, string> now = new Dictionary<string, string> ();
		now["Time.timeScale"] = Number (Time.timeScale);
		now["AudioListener.volume"] = Number (AudioListener.volume);
		now["AudioListener.pause"] = AudioListener.pause ? "on" : "off";
		foreach (GameObject o in GameObject.all) {
			// Holders get no shown or hidden line, only their position, turn and parts.
			if (!holders.Contains (o))
				now[o.name] = o.activeSelf ? "shown" : "hidden";
			now[o.name + " position"] = o.transform.position.ToString ();
			now[o.name + " turn"] = o.transform.eulerAngles.ToString ();
			Text text = o.GetComponent<Text> ();
			if (text != null)
				now[o.name + " text"] = text.text;
			Image image = o.GetComponent<Image> ();
			if (image != null && image.sprite != null)
				now[o.name + " sprite"] = image.sprite.name;
			ScrollRect scroll = o.GetComponent<ScrollRect> ();
			if (scroll != null)
				now[o.name + " scroll"] = Number (scroll.horizontalScrollbar.value);
		}
		foreach (KeyValuePair<string, string> e in now) {
			string old;
			// A key not in seen is printed only when it is not blank: hidden, empty text or the
			// zero vector. A known key is printed whenever its value changes.
			bool blank = e.Value == "hidden" || e.Value == "" || e.Value == new Vector3 ().ToString ();
			if (seen.TryGetValue (e.Key, out old) ? old != e.Value : !blank)
				Console.WriteLine (e.Key + " " + e.Value);
		}
		// Replacing seen forgets keys that have gone, such as those of destroyed objects.
		seen = now;
	}
}
