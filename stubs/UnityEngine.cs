// Stand-in for the Unity engine (UnityEngine and UnityEngine.UI), which can't be had here: a plain host
// that lets the game's scripts run. It has only the members the scripts use, and each one does plainly
// what Unity does with it. The game is built for Android phones, so Application answers Android.
// Not Unity's, the host's: the class Host at the end (run a frame, set the next frame's input, make an
// object outside the scene, take the scene to load, list the scene's objects, run script code as the
// console would report it) and Animation.playing (the clip that plays).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;

namespace UnityEngine {

	public class Object {
		string _name;
		internal bool destroyed;

		public virtual string name { get { return _name; } set { _name = value; } }

		public static implicit operator bool(Object o) { return o != null && !o.destroyed; }

		// Takes effect at the end of the frame.
		public static void Destroy(Object obj) { Host.doomed.Add(obj); }

		// The only rotation the scripts can name is Quaternion.identity.
		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation) {
			GameObject source = (GameObject)original;
			GameObject copy = new GameObject(source.name + "(Clone)");
			copy.tag = source.tag;
			copy.SetActive(source.activeSelf);
			copy.transform.position = position;
			foreach (Component c in source.components) {
				Component twin = (Component)c.MemberwiseClone();
				twin.gameObject = copy;
				if (twin is MonoBehaviour) ((MonoBehaviour)twin).started = false;
				copy.components.Add(twin);
			}
			return copy;
		}

		public static Object FindObjectOfType(Type type) {
			return Host.scene.Where(g => g.activeSelf).SelectMany(g => g.components).FirstOrDefault(c => type.IsInstanceOfType(c));
		}
	}

	public class GameObject : Object {
		internal readonly List<Component> components = new List<Component>();
		public string tag = "Untagged";
		public bool activeSelf { get; private set; }
		public readonly Transform transform = new Transform();

		public GameObject(string name) : this(name, true) { }

		internal GameObject(string name, bool inScene) {
			this.name = name;
			activeSelf = true;
			if (inScene) Host.scene.Add(this);
		}

		public GameObject gameObject { get { return this; } }

		public void SetActive(bool value) { activeSelf = value; }

		public T GetComponent<T>() { return components.OfType<T>().FirstOrDefault(); }

		public T[] GetComponents<T>() { return components.OfType<T>().ToArray(); }

		public T AddComponent<T>() where T : Component, new() {
			T c = new T();
			c.gameObject = this;
			components.Add(c);
			return c;
		}

		public static GameObject Find(string name) {
			return Host.scene.FirstOrDefault(g => g.activeSelf && g.name == name);
		}
	}

	public class Component : Object {
		public GameObject gameObject { get; internal set; }
		public Transform transform { get { return gameObject.transform; } }
		public override string name { get { return gameObject.name; } set { gameObject.name = value; } }

		public T GetComponent<T>() { return gameObject.GetComponent<T>(); }
	}

	public class Behaviour : Component {
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour {
		internal bool started;

		// Runs the routine to its first yield at once; the frame resumes it from there.
		public void StartCoroutine(IEnumerator routine) {
			Host.Routine r = new Host.Routine { owner = this, body = routine };
			Host.routines.Add(r);
			Host.Resume(r);
		}

		public void StopCoroutine(IEnumerator routine) { Host.routines.RemoveAll(r => r.body == routine); }

		public static void print(object message) { Console.WriteLine(message); }
	}

	public class Transform {
		public Vector3 position;
		Vector3 euler;

		public Vector3 eulerAngles {
			get { return euler; }
			set { euler = new Vector3(Wrap(value.x), Wrap(value.y), Wrap(value.z)); }
		}

		static float Wrap(float a) { a %= 360; return a < 0 ? a + 360 : a; }

		// Turns the step by the heading: positive angles turn clockwise seen from above, as in Unity.
		static Vector3 Yaw(Vector3 v, float degrees) {
			float r = degrees * MathF.PI / 180;
			return new Vector3(v.x * MathF.Cos(r) + v.z * MathF.Sin(r), v.y, -v.x * MathF.Sin(r) + v.z * MathF.Cos(r));
		}

		// About a vertical axis through point, the only axis the scripts turn about.
		public void RotateAround(Vector3 point, Vector3 axis, float angle) {
			position = point + Yaw(position - point, angle * axis.y);
			eulerAngles = new Vector3(euler.x, euler.y + angle * axis.y, euler.z);
		}

		public void LookAt(Vector3 worldPosition) {
			Vector3 d = worldPosition - position;
			float flat = MathF.Sqrt(d.x * d.x + d.z * d.z);
			eulerAngles = new Vector3(-MathF.Atan2(d.y, flat) * 180 / MathF.PI, MathF.Atan2(d.x, d.z) * 180 / MathF.PI, 0);
		}

		// Along its own facing: the roll, then the pitch, then the heading turn the step, in Unity's order.
		public void Translate(Vector3 translation) {
			float z = euler.z * MathF.PI / 180, x = euler.x * MathF.PI / 180;
			Vector3 t = translation;
			Vector3 a = new Vector3(t.x * MathF.Cos(z) - t.y * MathF.Sin(z), t.x * MathF.Sin(z) + t.y * MathF.Cos(z), t.z);
			Vector3 b = new Vector3(a.x, a.y * MathF.Cos(x) - a.z * MathF.Sin(x), a.y * MathF.Sin(x) + a.z * MathF.Cos(x));
			position = position + Yaw(b, euler.y);
		}
	}

	public struct Vector3 {
		public float x, y, z;

		public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
		public Vector3(float x, float y) : this(x, y, 0) { }

		public static Vector3 up { get { return new Vector3(0, 1, 0); } }
		public static Vector3 forward { get { return new Vector3(0, 0, 1); } }

		public static Vector3 operator *(Vector3 a, float d) { return new Vector3(a.x * d, a.y * d, a.z * d); }
		public static Vector3 operator +(Vector3 a, Vector3 b) { return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z); }
		public static Vector3 operator -(Vector3 a, Vector3 b) { return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z); }
		public static implicit operator Vector2(Vector3 v) { return new Vector2(v.x, v.y); }

		public override string ToString() {
			return string.Format(CultureInfo.InvariantCulture, "({0:F2}, {1:F2}, {2:F2})", x, y, z);
		}
	}

	public struct Vector2 {
		public float x, y;

		public Vector2(float x, float y) { this.x = x; this.y = y; }

		public void Normalize() {
			float m = MathF.Sqrt(x * x + y * y);
			if (m > 1e-5f) { x /= m; y /= m; } else { x = 0; y = 0; }
		}
	}

	public struct Quaternion {
		public static readonly Quaternion identity = new Quaternion();
	}

	public static class Time {
		// The frame's length times timeScale, so 0 while time is frozen.
		public static float deltaTime { get; internal set; }
		public static float timeScale = 1;
	}

	// Counts scaled time, so it stalls while timeScale is 0.
	public class WaitForSeconds {
		internal readonly float seconds;

		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}

	// Kept in memory for the run; 0 for a key never set.
	public static class PlayerPrefs {
		static readonly Dictionary<string, int> ints = new Dictionary<string, int>();

		public static int GetInt(string key) { int v; ints.TryGetValue(key, out v); return v; }

		public static void SetInt(string key, int value) { ints[key] = value; }
	}

	public static class Random {
		static readonly System.Random dice = new System.Random();

		// The maximum is excluded.
		public static int Range(int min, int max) { return dice.Next(min, max); }
	}

	public static class Input {
		public static bool GetKeyDown(KeyCode key) { return Host.keys.Contains(key); }
		// Held in this frame and not in the one before.
		public static bool GetButtonDown(string buttonName) { return Host.buttons.Contains(buttonName) && !Host.held.Contains(buttonName); }
		public static bool GetMouseButtonDown(int button) { return button == 0 && Host.mouseDown; }
		public static bool GetMouseButtonUp(int button) { return button == 0 && Host.mouseUp; }
		public static Vector3 mousePosition { get { return Host.mouse; } }

		// No touch screen here: the host swipes with the mouse.
		public static Touch[] touches { get { return new Touch[0]; } }
		public static Touch GetTouch(int index) { return touches[index]; }
	}

	public struct Touch {
		public TouchPhase phase;
		public Vector2 position;
	}

	public enum TouchPhase { Began, Ended }

	public enum KeyCode { X }

	public enum ScreenOrientation { LandscapeLeft }

	public static class Screen {
		public static ScreenOrientation orientation;
		public static bool lockCursor;
	}

	public enum RuntimePlatform { Android }

	public static class Application {
		public static string loadedLevelName { get; internal set; }
		public static RuntimePlatform platform { get { return RuntimePlatform.Android; } }
		public static bool isEditor { get { return false; } }

		// The current scene's objects end, and the host loads the named scene before the next frame.
		public static void LoadLevel(string name) { Host.level = name; }

		public static void OpenURL(string url) { Console.WriteLine("Opens " + url); }
	}

	public class AnimationClip : Object { }

	public class AudioClip : Object { }

	public class Animation : Behaviour {
		public string playing;

		public void Play(string animation) { playing = animation; }
		public void CrossFade(string animation) { playing = animation; }
	}

	public class Animator : Behaviour {
		readonly Dictionary<string, bool> bools = new Dictionary<string, bool>();

		public void SetBool(string name, bool value) { bools[name] = value; }
		public bool GetBool(string name) { bool v; bools.TryGetValue(name, out v); return v; }
	}

	// No speaker here: a sound is not heard.
	public class AudioSource : Behaviour {
		public void PlayOneShot(AudioClip clip, float volumeScale) { }
	}

	public class Camera : Behaviour {
		public float fieldOfView = 60;
	}

	public enum RigidbodyConstraints { None = 0, FreezeAll = 126 }

	public class Rigidbody : Component {
		public RigidbodyConstraints constraints;
		public Vector3 velocity;
	}

	public class Collider : Component { }

	// The host's members: not Unity's.
	public static class Host {
		internal class Routine {
			public MonoBehaviour owner;
			public IEnumerator body;
			public double at;
		}

		internal static readonly List<GameObject> scene = new List<GameObject>();
		internal static readonly List<Object> doomed = new List<Object>();
		internal static readonly List<Routine> routines = new List<Routine>();
		internal static double clock;
		internal static string level;

		// The next frame's input.
		public static readonly HashSet<KeyCode> keys = new HashSet<KeyCode>();
		public static readonly HashSet<string> buttons = new HashSet<string>();
		internal static readonly HashSet<string> held = new HashSet<string>();
		public static bool mouseDown, mouseUp;
		public static Vector3 mouse;

		public static IEnumerable<GameObject> objects { get { return scene; } }

		// An object outside the scene, such as a prefab for Instantiate.
		public static GameObject Prefab(string name) { return new GameObject(name, false); }

		// The scene that LoadLevel asked for, or null; the current scene's objects end.
		public static string TakeLevel() {
			string next = level;
			level = null;
			if (next != null) {
				foreach (GameObject g in scene.ToArray()) End(g);
				Application.loadedLevelName = next;
			}
			return next;
		}

		// Runs script code; what it throws is printed, as Unity's console does, and the host goes on.
		public static void Run(Action code) {
			try { code(); }
			catch (Exception e) {
				if (e is TargetInvocationException) e = e.InnerException;
				Console.WriteLine(e.GetType().Name + ": " + e.Message + " (" + e.TargetSite?.DeclaringType?.Name + "." + e.TargetSite?.Name + ")");
			}
		}

		// One frame: Start, Update, coroutines, then pending Destroys.
		public static void Frame(float seconds) {
			Time.deltaTime = seconds * Time.timeScale;
			clock += Time.deltaTime;
			foreach (MonoBehaviour b in Behaviours()) if (!b.started) { b.started = true; Call(b, "Start"); }
			foreach (MonoBehaviour b in Behaviours()) if (b.started) Call(b, "Update");
			foreach (Routine r in routines.ToArray()) if (routines.Contains(r) && clock >= r.at) Resume(r);
			foreach (Object o in doomed.ToArray()) End(o);
			doomed.Clear();
			keys.Clear();
			held.Clear();
			held.UnionWith(buttons);
			buttons.Clear();
			mouseDown = mouseUp = false;
		}

		static IEnumerable<MonoBehaviour> Behaviours() {
			return scene.ToArray().Where(g => g.activeSelf).SelectMany(g => g.components.ToArray()).OfType<MonoBehaviour>().Where(b => b.enabled);
		}

		static void Call(MonoBehaviour b, string method) {
			MethodInfo m = b.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if (m != null) Run(() => m.Invoke(b, null));
		}

		internal static void Resume(Routine r) {
			bool more = false;
			Run(() => more = r.body.MoveNext());
			if (!more) { routines.Remove(r); return; }
			WaitForSeconds w = r.body.Current as WaitForSeconds;
			r.at = clock + (w == null ? 0 : w.seconds);
		}

		static void End(Object o) {
			o.destroyed = true;
			GameObject g = o as GameObject;
			if (g != null) {
				scene.Remove(g);
				foreach (Component c in g.components) c.destroyed = true;
			} else {
				((Component)o).gameObject.components.Remove((Component)o);
			}
			routines.RemoveAll(r => r.owner.destroyed);
		}
	}
}

namespace UnityEngine.UI {

	public class Text : Behaviour {
		public string text;
	}

	public class Image : Behaviour {
		// No renderer here: the fade is not seen.
		public void CrossFadeAlpha(float alpha, float duration, bool ignoreTimeScale) { }
	}
}
