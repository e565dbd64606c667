// Stand-in for the Unity engine: only what the scripts, the start and the tests call, and a plain
// frame loop (Engine) at 60 frames a second that prints the scene as text in place of a renderer.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine {
	public struct Vector2 {
		public float x, y;
		public Vector2(float x, float y) { this.x = x; this.y = y; }
		public static implicit operator Vector3(Vector2 v) { return new Vector3(v.x, v.y, 0); }
	}

	public struct Vector3 {
		public float x, y, z;
		public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
	}

	public struct Rect {
		public float x, y, width, height;
		public Rect(float x, float y, float width, float height) { this.x = x; this.y = y; this.width = width; this.height = height; }
	}

	public enum KeyCode { None, Space = 32 }

	public class GameObject {
		public string name;
		public Transform transform;
		internal List<Component> components = new List<Component>();

		public GameObject(string name) {
			this.name = name;
			transform = AddComponent<Transform>();
			Engine.objects.Add(this);
		}
		public Renderer renderer { get { return GetComponent<Renderer>(); } }
		public T AddComponent<T>() where T : Component, new() {
			T component = new T();
			component.gameObject = this;
			components.Add(component);
			return component;
		}
		public T GetComponent<T>() where T : Component { return components.OfType<T>().FirstOrDefault(); }
		public static GameObject Find(string name) { return Engine.objects.FirstOrDefault(o => o.name == name); }
	}

	public class Component {
		public GameObject gameObject;
		public string name { get { return gameObject.name; } }
		public Transform transform { get { return gameObject.transform; } }
		public Rigidbody2D rigidbody2D { get { return gameObject.GetComponent<Rigidbody2D>(); } }
		public AudioSource audio { get { return gameObject.GetComponent<AudioSource>(); } }
	}

	public class Behaviour : Component { }

	public class MonoBehaviour : Behaviour {
		internal bool started;
	}

	public class Transform : Component {
		public Vector3 position;
		Vector3 angles;
		// z reads back in [0, 360), as in Unity.
		public Vector3 eulerAngles {
			get { return angles; }
			// Only z is wrapped here; x and y keep any value, while Unity's eulerAngles reads all
			// three back in [0, 360).
			set { angles = value; angles.z = (value.z % 360 + 360) % 360; }
		}
		public void Rotate(float x, float y, float z) {
			eulerAngles = new Vector3(angles.x + x, angles.y + y, angles.z + z);
		}
	}

	/// <summary>
	/// No gravity, mass or drag: a body moves only by the velocity that scripts set, whereas
	/// Unity's Rigidbody2D falls under gravity by default.
	/// </summary>
	public class Rigidbody2D : Component {
		public Vector2 velocity;
	}

	// A box trigger of size, centred at position + offset.
	public class Collider2D : Component {
		public Vector2 offset, size;
		internal HashSet<Collider2D> touching = new HashSet<Collider2D>();
		/// <summary>
		/// Only position and offset count, so rotation and scale are ignored, unlike Unity's box
		/// colliders.
		/// </summary>
		internal bool Overlaps(Collider2D other) {
			Vector3 a = transform.position, b = other.transform.position;
			return Math.Abs(a.x + offset.x - b.x - other.offset.x) < (size.x + other.size.x) / 2
				&& Math.Abs(a.y + offset.y - b.y - other.offset.y) < (size.y + other.size.y) / 2;
		}
	}

	public class AudioClip {
		public string name;
	}

	public class AudioSource : Component {
		public void PlayOneShot(AudioClip clip) { Console.WriteLine("sound " + clip.name); }
	}

	public class Animator : Component {
		Dictionary<string, int> ints = new Dictionary<string, int>();
		public void SetInteger(string name, int value) { ints[name] = value; }
		public int GetInteger(string name) { int value; ints.TryGetValue(name, out value); return value; }
	}

	public class Renderer : Component {
		public int sortingOrder;
	}

	public class Texture2D {
		public int width, height;
		public Texture2D(int width, int height) { this.width = width; this.height = height; }
	}

	public class GUIStyle {
		public int fontSize;
	}

	public class GUISkin {
		public GUIStyle label = new GUIStyle();
	}

	public static class GUI {
		public static GUISkin skin;
		public static bool Button(Rect r, Texture2D image) {
			Engine.Draw("button", r, null);
			Vector2 c = Engine.click.GetValueOrDefault(new Vector2(-1, -1));
			return c.x >= r.x && c.x < r.x + r.width && c.y >= r.y && c.y < r.y + r.height;
		}
		public static void Label(Rect r, string text) { Engine.Draw("label", r, text); }
	}

	public static class Screen {
		/// <summary>
		/// A fixed 800 by 600 here; in Unity these are properties that give the current window
		/// size.
		/// </summary>
		public const int width = 800, height = 600;
	}

	public static class Application {
		public static void LoadLevel(string name) { Engine.pending = name; }
	}

	public static class Input {
		internal static KeyCode held, released;
		public static bool GetKey(KeyCode key) { return key == held; }
		public static bool GetKeyUp(KeyCode key) { return key == released; }
	}

	// Ints kept in a file in the working directory, so they outlast the program.
	public static class PlayerPrefs {
		const string file = "PlayerPrefs.txt";
		static Dictionary<string, int> ints = File.Exists(file) ? File.ReadAllLines(file).Select(l => l.Split('=')).ToDictionary(p => p[0], p => int.Parse(p[1])) : new Dictionary<string, int>();

		static void Save() { File.WriteAllLines(file, ints.Select(p => p.Key + "=" + p.Value)); }
		public static bool HasKey(string key) { return ints.ContainsKey(key); }
		public static int GetInt(string key) { int value; ints.TryGetValue(key, out value); return value; }
		public static void SetInt(string key, int value) { ints[key] = value; Save(); }
		public static void DeleteAll() { ints.Clear(); Save(); }
	}

	public static class Debug {
		public static void Log(object message) { Console.WriteLine("log " + message); }
	}

	public static class Random {
		static System.Random random = new System.Random();
		/// <summary>
		/// NextDouble stays below 1, so max is never returned, while Unity's float Range can return
		/// max.
		/// </summary>
		public static float Range(float min, float max) { return min + (float)random.NextDouble() * (max - min); }
	}

	public class WaitForSeconds {
		internal float until;
		public WaitForSeconds(float seconds) { until = Engine.time + seconds; }
	}

	// The engine's part: scenes laid out by the start, the frame loop, and input read one line a step.
	public static class Engine {
		public static Dictionary<string, Action> scenes = new Dictionary<string, Action>();
		public static string scene;
		internal static List<GameObject> objects = new List<GameObject>();
		internal static string pending;
		internal static float time { get { return frame / 60f; } }
		internal static Vector2? click;
		static int frame;
		static List<IEnumerator> routines = new List<IEnumerator>();
		public static List<string> gui = new List<string>();

		public static void Run(string first, TextReader input) {
			Load(first);
			string line;
			while ((line = input.ReadLine()) != null) {
				if (line.Trim().Length == 0) continue;
				Step(line);
				foreach (GameObject o in objects) {
					Renderer r = o.renderer;
					Console.WriteLine(string.Format("{0} ({1:F2}, {2:F2})", o.name, o.transform.position.x, o.transform.position.y) + (r == null ? "" : " order " + r.sortingOrder));
				}
				foreach (string s in gui) Console.WriteLine(s);
			}
		}

		public static void Load(string name) {
			Console.WriteLine("load " + name);
			objects.Clear();
			routines.Clear();
			gui.Clear();
			pending = null;
			scene = name;
			scenes[name]();
		}

		// "N" runs N frames with no key held, "N KEY" holding KEY, "N X Y" clicks at X,Y in the first frame.
		public static void Step(string line) {
			string[] words = line.Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
			KeyCode key = words.Length == 2 ? (KeyCode)Enum.Parse(typeof(KeyCode), words[1]) : KeyCode.None;
			if (words.Length == 3) click = new Vector2(int.Parse(words[1]), int.Parse(words[2]));
			for (int i = int.Parse(words[0]); i > 0; i--) {
				Input.released = Input.held != key ? Input.held : KeyCode.None;
				Input.held = key;
				Frame();
				click = null;
			}
		}

		static void Frame() {
			List<MonoBehaviour> scripts = objects.SelectMany(o => o.components.OfType<MonoBehaviour>()).ToList();
			foreach (MonoBehaviour b in scripts) {
				if (b.started) continue;
				b.started = true;
				IEnumerator routine = Call(b, "Start") as IEnumerator;
				if (routine != null) routines.Add(routine);
			}
			foreach (MonoBehaviour b in scripts) Call(b, "Update");
			foreach (IEnumerator routine in routines.ToList()) {
				WaitForSeconds wait = routine.Current as WaitForSeconds;
				if ((wait == null || time >= wait.until) && !routine.MoveNext()) routines.Remove(routine);
			}
			foreach (GameObject o in objects) {
				Rigidbody2D body = o.GetComponent<Rigidbody2D>();
				if (body == null) continue;
				o.transform.position.x += body.velocity.x / 60;
				o.transform.position.y += body.velocity.y / 60;
			}
			List<Collider2D> boxes = objects.SelectMany(o => o.components.OfType<Collider2D>()).ToList();
			// OnTriggerEnter2D goes out for any two overlapping boxes with no Rigidbody2D or
			// isTrigger needed, while Unity sends trigger messages only when a rigidbody takes
			// part and one collider is a trigger.
			foreach (Collider2D a in boxes) {
				foreach (Collider2D b in boxes) {
					if (a.gameObject == b.gameObject || !a.Overlaps(b)) a.touching.Remove(b);
					else if (a.touching.Add(b)) foreach (MonoBehaviour s in scripts.Where(s => s.gameObject == a.gameObject)) Call(s, "OnTriggerEnter2D", b);
				}
			}
			gui.Clear();
			foreach (MonoBehaviour b in scripts) Call(b, "OnGUI");
			frame++;
			if (pending != null) Load(pending);
		}

		// Scripts' methods are found by name, as Unity does.
		static object Call(MonoBehaviour b, string method, params object[] args) {
			MethodInfo m = b.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			return m == null ? null : m.Invoke(b, args);
		}

		internal static void Draw(string kind, Rect r, string text) {
			gui.Add(string.Format("{0} ({1:0.##}, {2:0.##}, {3:0.##}, {4:0.##}) {5}", kind, r.x, r.y, r.width, r.height, text).TrimEnd());
		}
	}
}
