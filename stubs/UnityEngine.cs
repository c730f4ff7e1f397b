// Stand-in for the Unity engine (UnityEngine): not the engine, only the members the game's
// scripts call, with the behaviour they rely on. Engine below is the frame loop that play/ drives.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine {

	public class Object {
		public string name;
		/// <summary>
		/// This is true for any non-null reference, while Unity's operator also gives false for an
		/// object that has been destroyed.
		/// </summary>
		public static implicit operator bool (Object o) { return (object)o != null; }
	}

	public class GameObject : Object {
		public string tag = "Untagged";
		public Transform transform;
		internal List<Component> components = new List<Component> ();
		internal bool awoken;
		bool active = true;

		public GameObject (string name, GameObject parent = null) {
			this.name = name;
			transform = AddComponent<Transform> ();
			if (parent != null) {
				transform.parent = parent.transform;
				parent.transform.children.Add (transform);
			}
			Engine.objects.Add (this);
		}

		public T AddComponent<T> () where T : Component, new() {
			T component = new T ();
			component.gameObject = this;
			components.Add (component);
			return component;
		}

		public Component AddComponent (Type type) {
			Component component = (Component)Activator.CreateInstance (type);
			component.gameObject = this;
			components.Add (component);
			return component;
		}

		public T GetComponent<T> () { return components.OfType<T> ().FirstOrDefault (); }
		public T[] GetComponents<T> () { return components.OfType<T> ().ToArray (); }

		public bool activeSelf { get { return active; } }
		public bool activeInHierarchy { get { return active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); } }

		/// <summary>
		/// Activating runs Awake only on this object and its active children that have not yet been
		/// awoken. Unity would also send OnEnable, and OnDisable on deactivation, which this stub
		/// never calls.
		/// </summary>
		public void SetActive (bool value) {
			active = value;
			if (value) Engine.awake (this);
		}

		public string path { get { return transform.parent == null ? name : transform.parent.gameObject.path + "/" + name; } }

		public static GameObject Find (string name) {
			return Engine.objects.FirstOrDefault (o => o.activeInHierarchy && (name.Contains ("/") ? (o.path == name || o.path.EndsWith ("/" + name)) : o.name == name));
		}

		public static GameObject[] FindGameObjectsWithTag (string tag) {
			return Engine.objects.Where (o => o.activeInHierarchy && o.tag == tag).ToArray ();
		}

		/// <summary>
		/// A method that no behaviour defines is skipped silently, whereas Unity's default option
		/// requires a receiver and logs an error.
		/// </summary>
		public void SendMessage (string methodName, object value = null) {
			foreach (MonoBehaviour behaviour in components.OfType<MonoBehaviour> ().ToList ())
				Engine.call (behaviour, methodName, value == null ? new object[0] : new[] { value });
		}
	}

	public class Component : Object {
		public GameObject gameObject;
		public Transform transform { get { return gameObject.transform; } }
		public new string name { get { return gameObject.name; } }
		public T GetComponent<T> () { return gameObject.GetComponent<T> (); }
	}

	public class Transform : Component {
		/// <summary>
		/// This is a plain field that parents do not move, unlike Unity's position, which is in
		/// world space.
		/// </summary>
		public Vector3 position;
		public Transform parent;
		internal List<Transform> children = new List<Transform> ();
		public int childCount { get { return children.Count; } }
		public Transform GetChild (int index) { return children[index]; }
	}

	public class Behaviour : Component {
		public bool enabled = true;
	}

	public class YieldInstruction { }

	public class WaitForSeconds : YieldInstruction {
		internal float seconds;
		public WaitForSeconds (float seconds) { this.seconds = seconds; }
	}

	public class Coroutine : YieldInstruction { }

	public class MonoBehaviour : Behaviour {
		internal bool started;

		public static void print (object message) { Console.WriteLine (message); }

		public void Invoke (string methodName, float time) { InvokeRepeating (methodName, time, 0f); }

		public void InvokeRepeating (string methodName, float time, float repeatRate) {
			Engine.invokes.Add (new Engine.Invocation { behaviour = this, method = methodName, due = Engine.now + time, rate = repeatRate, frame = Engine.frameCount });
		}

		public void CancelInvoke () { Engine.invokes.RemoveAll (i => i.behaviour == this); }

		public void CancelInvoke (string methodName) { Engine.invokes.RemoveAll (i => i.behaviour == this && i.method == methodName); }

		/// <summary>
		/// The first step runs at once, as in Unity, but only a yielded WaitForSeconds delays the
		/// next one. Any other value, including a Coroutine or AsyncOperation that Unity would wait
		/// on, resumes on the following frame.
		/// </summary>
		public Coroutine StartCoroutine (IEnumerator routine) {
			Engine.Routine r = new Engine.Routine { behaviour = this, routine = routine };
			Engine.resume (r);
			return new Coroutine ();
		}
	}

	// The frame loop, object list and timers that Unity keeps; play/ builds scenes and drives frames through it.
	public static class Engine {
		internal class Invocation { public MonoBehaviour behaviour; public string method; public double due; public float rate; public int frame; }
		internal class Routine { public MonoBehaviour behaviour; public IEnumerator routine; public double due; public int frame; }
		class Timer { public double due; public Action action; }

		public static List<GameObject> objects = new List<GameObject> ();
		public static Dictionary<string, Action> scenes = new Dictionary<string, Action> ();
		public static List<string> errors = new List<string> ();
		public static float deltaTime = 0.1f;
		internal static List<Invocation> invokes = new List<Invocation> ();
		static List<Routine> routines = new List<Routine> ();
		static List<Timer> timers = new List<Timer> ();
		internal static double now;
		internal static int frameCount;
		internal static AsyncOperation loading;

		public static void reset () {
			objects.Clear (); invokes.Clear (); routines.Clear (); timers.Clear (); errors.Clear ();
			now = 0; frameCount = 0; loading = null;
			Input.clear ();
			PlayerPrefs.reload ();
			Social.Active = new SocialPlatforms.Local ();
		}

		public static void loadScene (string scene) {
			objects.Clear (); invokes.Clear (); routines.Clear (); timers.Clear ();
			Console.WriteLine ("Scene: " + scene);
			scenes[scene] ();
			foreach (GameObject o in objects.ToList ()) awake (o);
		}

		// Runs an action after some game time, as the clips of the scenes' Animators fire their events.
		public static void after (float delay, Action action) { timers.Add (new Timer { due = now + delay, action = action }); }

		public static void broadcast (string methodName, params object[] args) {
			foreach (MonoBehaviour behaviour in behaviours ().Where (b => b.gameObject.activeInHierarchy)) call (behaviour, methodName, args);
		}

		static List<MonoBehaviour> behaviours () {
			return objects.SelectMany (o => o.components.OfType<MonoBehaviour> ()).ToList ();
		}

		internal static void awake (GameObject o) {
			if (!objects.Contains (o) || !o.activeInHierarchy) return;
			if (!o.awoken) {
				o.awoken = true;
				foreach (MonoBehaviour behaviour in o.components.OfType<MonoBehaviour> ().ToList ()) call (behaviour, "Awake");
			}
			foreach (Transform child in o.transform.children) awake (child.gameObject);
		}

		// One frame: Start for new behaviours, the tap's OnMouseDown, Update, then due invokes, coroutines and clip events.
		public static void frame (Vector3? tap = null, bool back = false) {
			frameCount++;
			now += deltaTime;
			if (loading != null && loading.allowSceneActivation) {
				string scene = loading.scene;
				loading = null;
				loadScene (scene);
			} else if (loading != null) {
				loading.progress = 0.9f;
			}
			Input.set (tap, back);
			foreach (MonoBehaviour behaviour in behaviours ().Where (b => b.enabled && !b.started && b.gameObject.awoken && b.gameObject.activeInHierarchy)) {
				behaviour.started = true;
				call (behaviour, "Start");
			}
			if (tap != null) {
				Collider2D hit = Physics2D.hits (tap.Value).FirstOrDefault ();
				if (hit != null) hit.gameObject.SendMessage ("OnMouseDown");
			}
			foreach (MonoBehaviour behaviour in behaviours ().Where (b => b.enabled && b.started && b.gameObject.activeInHierarchy)) call (behaviour, "Update");
			foreach (Invocation invocation in invokes.Where (i => i.frame < frameCount && i.due <= now + 1e-4).ToList ()) {
				if (!invokes.Contains (invocation)) continue;
				if (invocation.rate > 0) invocation.due += invocation.rate; else invokes.Remove (invocation);
				call (invocation.behaviour, invocation.method);
			}
			foreach (Routine r in routines.Where (r => r.frame < frameCount && r.due <= now + 1e-4).ToList ()) {
				routines.Remove (r);
				resume (r);
			}
			foreach (Timer timer in timers.Where (t => t.due <= now + 1e-4).ToList ()) {
				timers.Remove (timer);
				timer.action ();
			}
			Input.clear ();
		}

		internal static void resume (Routine r) {
			bool more;
			try {
				more = r.routine.MoveNext ();
			} catch (Exception e) {
				error (e);
				return;
			}
			if (!more) return;
			WaitForSeconds wait = r.routine.Current as WaitForSeconds;
			r.due = now + (wait == null ? 0 : wait.seconds);
			r.frame = frameCount;
			routines.Add (r);
		}

		// Calls a message by name, whatever its access, as Unity does; an exception is logged and the game goes on.
		public static void call (MonoBehaviour behaviour, string methodName, params object[] args) {
			MethodInfo method = behaviour.GetType ().GetMethod (methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, args.Select (a => a.GetType ()).ToArray (), null);
			if (method == null) return;
			try {
				method.Invoke (behaviour, args);
			} catch (TargetInvocationException e) {
				error (e.InnerException);
			}
		}

		static void error (Exception e) {
			errors.Add (e.ToString ());
			Console.WriteLine ("Exception: " + e.GetType ().Name + ": " + e.Message + " at " + e.StackTrace?.Split ('\n').FirstOrDefault ()?.Trim ());
		}
	}

	public struct Vector2 {
		public float x, y;
		public Vector2 (float x, float y) { this.x = x; this.y = y; }
		public static implicit operator Vector3 (Vector2 v) { return new Vector3 (v.x, v.y); }
		public static implicit operator Vector2 (Vector3 v) { return new Vector2 (v.x, v.y); }
	}

	public struct Vector3 {
		public float x, y, z;
		public Vector3 (float x, float y, float z = 0) { this.x = x; this.y = y; this.z = z; }
	}

	public struct Color {
		public float r, g, b, a;
		public Color (float r, float g, float b, float a = 1f) { this.r = r; this.g = g; this.b = b; this.a = a; }
		public static Color white { get { return new Color (1, 1, 1); } }
		public static Color red { get { return new Color (1, 0, 0); } }
		public static Color green { get { return new Color (0, 1, 0); } }
	}

	public enum FontStyle { Normal, Bold, Italic, BoldAndItalic }

	public static class Mathf {
		public static float Round (float f) { return (float)Math.Round (f, MidpointRounding.ToEven); }
		public static float Pow (float f, float p) { return (float)Math.Pow (f, p); }
		public static float Min (float a, float b) { return Math.Min (a, b); }
		public static int Max (int a, int b) { return Math.Max (a, b); }
		public static float Max (float a, float b) { return Math.Max (a, b); }
		public static int Clamp (int value, int min, int max) { return Math.Max (min, Math.Min (max, value)); }
		public static int RoundToInt (float f) { return (int)Round (f); }
	}

	public static class Random {
		static System.Random random = new System.Random ();
		/// <summary>
		/// This never reaches 1, while Unity's value range includes 1.0.
		/// </summary>
		public static float value { get { return (float)random.NextDouble (); } }
		public static int Range (int min, int max) { return random.Next (min, max); }
	}

	public static class Time {
		/// <summary>
		/// This advances by Engine.deltaTime each frame, 0.1 unless changed, not by real elapsed
		/// time.
		/// </summary>
		public static float time { get { return (float)Engine.now; } }
		public static float deltaTime { get { return Engine.deltaTime; } }
	}

	public enum KeyCode { Escape = 27 }

	public static class Input {
		static bool mouseDown, escapeUp;
		public static Vector3 mousePosition;
		internal static void set (Vector3? tap, bool back) {
			mouseDown = tap != null;
			if (tap != null) mousePosition = tap.Value;
			escapeUp = back;
		}
		internal static void clear () { mouseDown = false; escapeUp = false; }
		public static bool GetMouseButtonDown (int button) { return button == 0 && mouseDown; }
		public static bool GetKeyUp (KeyCode key) { return key == KeyCode.Escape && escapeUp; }
	}

	public class Camera : Behaviour {
		public static Camera main { get { return GameObject.FindGameObjectsWithTag ("MainCamera").Select (o => o.GetComponent<Camera> ()).FirstOrDefault (c => c != null); } }
		// Screen and world are the same plane here.
		public Vector3 ScreenToWorldPoint (Vector3 position) { return position; }
	}

	public class Collider2D : Behaviour {
		internal virtual bool holds (Vector2 p) { return false; }
	}

	public class BoxCollider2D : Collider2D {
		public Vector2 size = new Vector2 (1, 1);
		internal override bool holds (Vector2 p) { return Math.Abs (p.x - transform.position.x) <= size.x / 2 && Math.Abs (p.y - transform.position.y) <= size.y / 2; }
	}

	public class CircleCollider2D : Collider2D {
		public float radius = 0.5f;
		internal override bool holds (Vector2 p) { float dx = p.x - transform.position.x, dy = p.y - transform.position.y; return dx * dx + dy * dy <= radius * radius; }
	}

	public struct RaycastHit2D {
		public Collider2D collider;
	}

	public static class Physics2D {
		internal static IEnumerable<Collider2D> hits (Vector2 point) {
			return Engine.objects.Where (o => o.activeInHierarchy).SelectMany (o => o.components.OfType<Collider2D> ()).Where (c => c.enabled && c.holds (point)).ToList ();
		}
		/// <summary>
		/// Direction and distance are ignored: this returns each enabled collider on an active
		/// object that contains the origin, in object order. Unity casts along the ray and sorts
		/// hits by distance.
		/// </summary>
		public static RaycastHit2D[] RaycastAll (Vector2 origin, Vector2 direction, float distance) {
			return hits (origin).Select (c => new RaycastHit2D { collider = c }).ToArray ();
		}
	}

	public class Sprite : Object { }

	public class SpriteRenderer : Behaviour {
		public Sprite sprite;
		public Color color = Color.white;
	}

	// Keeps the parameters only; the clips' events are play/'s table, which listens to changed.
	public class Animator : Behaviour {
		Dictionary<string, int> integers = new Dictionary<string, int> ();
		public static event Action<Animator, string, int> changed;
		public int GetInteger (string name) { int value; return integers.TryGetValue (name, out value) ? value : 0; }
		public void SetInteger (string name, int value) {
			integers[name] = value;
			if (changed != null) changed (this, name, value);
		}
		public void SetTrigger (string name) { if (changed != null) changed (this, name, 1); }
	}

	public class AudioSource : Behaviour {
		public bool isPlaying;
		/// <summary>
		/// This only sets the flag, which stays true until Stop, while Unity's flag turns false
		/// when a non-looping clip ends.
		/// </summary>
		public void Play () { isPlaying = true; }
		public void Stop () { isPlaying = false; }
	}

	public enum ScreenOrientation { Unknown = 0, Portrait = 1, PortraitUpsideDown = 2, LandscapeLeft = 3, Landscape = 3, LandscapeRight = 4, AutoRotation = 5 }

	public static class SleepTimeout {
		public const int NeverSleep = -1;
	}

	public static class Screen {
		public static ScreenOrientation orientation = ScreenOrientation.Portrait;
		public static bool fullScreen;
		public static int sleepTimeout;
	}

	public static class Application {
		public static void OpenURL (string url) { Console.WriteLine ("Application.OpenURL: " + url); }
	}

	public class AsyncOperation : YieldInstruction {
		internal string scene;
		public float progress;
		public bool allowSceneActivation = true;
	}
}

namespace UnityEngine.SceneManagement {
	public static class SceneManager {
		// The scene's objects replace the old ones on the frame after activation is allowed.
		public static AsyncOperation LoadSceneAsync (string sceneName) {
			Engine.loading = new AsyncOperation { scene = sceneName };
			return Engine.loading;
		}
	}
}
