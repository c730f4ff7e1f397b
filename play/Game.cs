// play/ does Unity's part and no more: it loads the scenes, runs the frames, fires the events of the
// Animators' clips, and turns typed commands into taps, button clicks, the back key and the
// application's messages. It prints what the stand-ins print and what it is asked to show.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Runtime.CompilerServices;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Runs the game from typed commands; each new Game is a fresh start of the app in the same
/// process.
/// </summary>
public class Game {
	static bool hooked;
	static Dictionary<FieldInfo, object> firstValues;

	/// <summary>
	/// Arrays are cloned both when kept and when restored, so a script writing into a static array
	/// never alters the kept first value.
	/// </summary>
	static object copy (object value) { return value is Array ? ((Array)value).Clone () : value; }

	public Game (ScreenOrientation orientation = ScreenOrientation.Portrait) {
		// the game's web requests (its time server) go to this machine (setting GAME_WEB_PROXY), never outside
		WebRequest.DefaultWebProxy = new WebProxy (Environment.GetEnvironmentVariable ("GAME_WEB_PROXY") ?? "http://127.0.0.1:9");
		if (!hooked) {
			// The handler is static and added only once, so a second Game does not get every clip
			// event twice.
			Animator.changed += clipEvents;
			hooked = true;
		}
		// a start is a new run of the app: the scripts' static fields begin again from their first values
		if (firstValues == null) {
			firstValues = new Dictionary<FieldInfo, object> ();
			// Open generic types are skipped because their static fields cannot be read. Class
			// constructors run first so the kept values are the ones the initializers set.
			foreach (Type type in typeof (startup).Assembly.GetTypes ().Where (t => !t.IsGenericTypeDefinition)) {
				RuntimeHelpers.RunClassConstructor (type.TypeHandle);
				// Consts and readonly fields are left out; only fields that can be set back are
				// kept.
				foreach (FieldInfo field in type.GetFields (BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic).Where (f => !f.IsLiteral && !f.IsInitOnly))
					firstValues[field] = copy (field.GetValue (null));
			}
		} else {
			foreach (KeyValuePair<FieldInfo, object> first in firstValues) first.Key.SetValue (null, copy (first.Value));
		}
		Engine.reset ();
		Scene.register ();
		Screen.orientation = orientation;
		Engine.loadScene ("loadingScene");
		// Waits up to 100 frames for homescreen; if it never appears, the start goes on anyway.
		for (int i = 0; i < 100 && GameObject.Find ("homescreen") == null; i++) Engine.frame ();
	}

	// the events that the scenes' clips fire, and the pop-up buttons that their clips move on and off screen
	static void clipEvents (Animator animator, string parameter, int value) {
		GameObject o = animator.gameObject;
		// The collider follows popState: on for 1, off for any other value.
		if (parameter == "popState" && o.GetComponent<BoxCollider2D> () != null) {
			o.GetComponent<BoxCollider2D> ().enabled = value == 1;
		} else if (parameter == "fadeOut") {
			Engine.after (0.5f, () => o.SendMessage ("loadScene"));
		} else if (parameter == "optionsTap") {
			Engine.after (0.1f, () => o.SendMessage ("goToOptionsScreen"));
		} else if (parameter == "animState" && value == 1) {
			Engine.after (0.1f, () => o.SendMessage ("onAnimEnd"));
			Engine.after (2f, () => o.SendMessage ("backToIdleState"));
		} else if (parameter == "ifTap" && value == 1) {
			Engine.after (0.1f, () => o.SendMessage ("animationEnd"));
		} else if (parameter == "lightState" && value == 1) {
			Engine.after (0.1f, () => o.SendMessage ("moveLightFunc"));
		}
	}

	static GameObject find (string path) {
		GameObject o = GameObject.Find (path);
		if (o == null) Console.WriteLine ("no active object " + path);
		return o;
	}

	// Runs one command; false once the game has quit.
	public bool command (string line) {
		line = line.Trim ();
		if (line == "" || line.StartsWith ("#")) return true;
		Console.WriteLine ("> " + line);
		string[] words = line.Split (' ');
		// rest keeps inner spaces, so tap, type and notify take names with spaces in them.
		string rest = line.Substring (words[0].Length).Trim ();
		GameObject o;
		switch (words[0]) {
		case "tap":
			if ((o = find (rest)) != null) {
				Engine.frame (o.transform.position);
				Engine.frame ();
			}
			break;
		case "click":
			int number;
			// A trailing integer is the method's argument: "click Canvas/a b buy 3" calls buy(3)
			// on "Canvas/a b", while "click Canvas/x buy" calls buy().
			bool withNumber = int.TryParse (words.Last (), out number);
			string method = words[words.Length - (withNumber ? 2 : 1)];
			string path = string.Join (" ", words.Skip (1).Take (words.Length - (withNumber ? 3 : 2)));
			if ((o = find (path)) != null) {
				// The first script with a public method of that name takes the call; failing that,
				// the onClick component's target does.
				MonoBehaviour script = o.GetComponents<MonoBehaviour> ().FirstOrDefault (b => b.GetType ().GetMethod (method) != null) ?? o.GetComponent<onClick> ()?.target;
				if (script == null) Console.WriteLine ("no method " + method + " on " + path);
				else Engine.call (script, method, withNumber ? new object[] { number } : new object[0]);
				Engine.frame ();
				Engine.frame ();
			}
			break;
		case "type":
			// The path is a single word here; the text typed is everything after it.
			if ((o = find (words[1])) != null) o.GetComponent<InputField> ().text = rest.Substring (words[1].Length).Trim ();
			break;
		case "wait":
			// Seconds become whole frames, parsed alike in every locale: with a deltaTime of 0.02,
			// "wait 0.5" runs 25 frames.
			int frames = (int)Math.Round (float.Parse (words[1], CultureInfo.InvariantCulture) / Engine.deltaTime);
			for (int i = 0; i < frames; i++) Engine.frame ();
			break;
		case "back":
			Engine.frame (null, true);
			Engine.frame ();
			break;
		case "pause":
		case "resume":
			// as on a phone, the app's pause and its focus both change
			Engine.broadcast ("OnApplicationPause", words[0] == "pause");
			Engine.broadcast ("OnApplicationFocus", words[0] == "resume");
			Engine.frame ();
			break;
		case "notify":
			OneSignal.notificationOpened ("", new Dictionary<string, object> { { rest, "" } });
			Engine.frame ();
			break;
		case "show":
			foreach (GameObject shown in Engine.objects.Where (x => x.activeInHierarchy)) {
				Text text = shown.GetComponent<Text> ();
				// Newlines print as " | " so each text stays on one output line.
				if (text != null && text.enabled && !string.IsNullOrEmpty (text.text)) Console.WriteLine (shown.path + ": " + text.text.Replace ("\n", " | "));
			}
			break;
		case "quit":
			Engine.broadcast ("OnApplicationQuit");
			// Saved after the quit handlers so whatever they store is kept.
			PlayerPrefs.Save ();
			return false;
		default:
			Console.WriteLine ("unknown command " + words[0]);
			break;
		}
		return true;
	}
}
