// Stand-in for the Unity engine: only the members that the scripts, LevelLoader and the start call. It renders nothing; it keeps state and prints.
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine {

	public class Object {
		public string name;

		/// <summary>
		/// Makes a bare GameObject that keeps only the name, position and active flag; unlike
		/// Unity, it copies no components and ignores the rotation.
		/// </summary>
		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation) {
			GameObject clone = new GameObject(original.name + "(Clone)");
			clone.transform.position = position;
			clone.SetActive(((GameObject)original).activeSelf);
			return clone;
		}
	}

	public class GameObject : Object {
		public Transform transform = new Transform();
		public bool activeSelf = true;
		public List<MonoBehaviour> components = new List<MonoBehaviour>();

		public GameObject(string name) {
			this.name = name;
			Application.objects.Add(this);
		}

		public void SetActive(bool value) { activeSelf = value; }

		/// <summary>
		/// Sets only this object, unlike Unity, which also sets every child.
		/// </summary>
		public void SetActiveRecursively(bool value) { activeSelf = value; }

		public T AddComponent<T>() where T : MonoBehaviour, new() {
			T component = new T();
			component.gameObject = this;
			components.Add(component);
			return component;
		}
	}

	public class MonoBehaviour : Object {
		public GameObject gameObject;
		internal bool started;

		public Transform transform { get { return gameObject.transform; } }
	}

	public class Transform {
		public Vector3 position;
		Vector3 forward = new Vector3(0, 0, 1);

		public void LookAt(Transform target) { forward = (target.position - position).normalized; }

		public void Translate(Vector3 v) {
			Vector3 f = forward, right = new Vector3(f.z, 0, -f.x).normalized;
			Vector3 up = new Vector3(f.y * right.z - f.z * right.y, f.z * right.x - f.x * right.z, f.x * right.y - f.y * right.x);
			position = position + right * v.x + up * v.y + f * v.z;
		}
	}

	public struct Vector3 {
		public float x, y, z;
		public static Vector3 right = new Vector3(1, 0, 0);

		public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }

		/// <summary>
		/// A zero vector gives NaN components here, unlike Unity, which returns the zero vector.
		/// </summary>
		public Vector3 normalized { get { return this * (1 / (float)System.Math.Sqrt(x * x + y * y + z * z)); } }

		public static Vector3 operator +(Vector3 a, Vector3 b) { return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z); }
		public static Vector3 operator -(Vector3 a, Vector3 b) { return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z); }
		public static Vector3 operator *(Vector3 a, float d) { return new Vector3(a.x * d, a.y * d, a.z * d); }

		public override string ToString() { return $"({x:0.##}, {y:0.##}, {z:0.##})"; }
	}

	public struct Quaternion {
		public static Quaternion identity;
	}

	public static class Time {
		/// <summary>
		/// deltaTime is fixed at 0.02, so 50 frames advance time by 1; in Unity it is the measured
		/// length of the last frame.
		/// </summary>
		public static float time, deltaTime = 0.02f;
	}

	public static class Random {
		static System.Random random = new System.Random();

		public static int Range(int min, int max) { return random.Next(min, max); }
	}

	public enum KeyCode { None, Escape }

	public static class Input {
		public static KeyCode key;
		public static Vector3? click;

		public static bool GetKeyDown(KeyCode k) { return k == key; }
	}

	public struct Rect {
		public float x, y, width, height;

		public Rect(float x, float y, float width, float height) { this.x = x; this.y = y; this.width = width; this.height = height; }

		public override string ToString() { return $"({x:0.#}, {y:0.#}, {width:0.#}, {height:0.#})"; }
	}

	public static class Screen {
		/// <summary>
		/// A fixed 800 by 480 screen, where Unity reports the device's size.
		/// </summary>
		public static int width = 800, height = 480;
	}

	public class Texture : Object { }

	public class GUIStyle { }

	public class GUISkin {
		public GUIStyle[] customStyles;
	}

	public enum ScaleMode { StretchToFill }

	public enum AndroidActivityIndicatorStyle { InversedLarge }

	// No device here: the activity indicator does nothing.
	public static class Handheld {
		public static void SetActivityIndicatorStyle(AndroidActivityIndicatorStyle style) { }
		public static void StartActivityIndicator() { }
	}

	public static class PlayerPrefs {
		const string file = "PlayerPrefs.txt";
		static Dictionary<string, int> prefs;

		static Dictionary<string, int> Prefs() {
			if (prefs == null) {
				prefs = new Dictionary<string, int>();
				if (System.IO.File.Exists(file)) {
					foreach (string line in System.IO.File.ReadAllLines(file)) {
						string[] pair = line.Split('=');
						prefs[pair[0]] = int.Parse(pair[1]);
					}
				}
			}
			return prefs;
		}

		public static int GetInt(string key) {
			Prefs().TryGetValue(key, out int value);
			return value;
		}

		public static void SetInt(string key, int value) {
			Prefs()[key] = value;
			List<string> lines = new List<string>();
			foreach (KeyValuePair<string, int> pair in prefs) lines.Add(pair.Key + "=" + pair.Value);
			System.IO.File.WriteAllLines(file, lines);
		}
	}

	public static class GUI {
		public static GUISkin skin;
		internal static List<string> lines = new List<string>();

		public static void DrawTexture(Rect position, Texture image) { lines.Add("draw " + image.name + " " + position); }

		public static void DrawTexture(Rect position, Texture image, ScaleMode scaleMode, bool alphaBlend, float imageAspect) { DrawTexture(position, image); }

		public static void Label(Rect position, Texture image, GUIStyle style) { lines.Add("label " + image.name + " " + position); }

		public static bool Button(Rect position, Texture image, GUIStyle style) {
			lines.Add("button " + image.name + " " + position);
			if (Input.click is Vector3 c && c.x >= position.x && c.x < position.x + position.width && c.y >= position.y && c.y < position.y + position.height) {
				Input.click = null;
				return true;
			}
			return false;
		}
	}

	public static class Application {
		public static System.Action[] levels;
		public static List<GameObject> objects = new List<GameObject>();
		public static List<string> urls = new List<string>();
		public static bool quitting;
		static string shownGui;

		public static void LoadLevel(int index) {
			System.Console.WriteLine("load level " + index);
			objects.Clear();
			levels[index]();
		}

		public static void OpenURL(string url) {
			System.Console.WriteLine("open url " + url);
			urls.Add(url);
		}

		public static void Quit() {
			System.Console.WriteLine("quit");
			quitting = true;
		}

		// The engine's frame: Start once before a behaviour's first Update, then Update, then OnGUI, for active objects.
		public static void Frame() {
			Time.time += Time.deltaTime;
			List<MonoBehaviour> live = new List<MonoBehaviour>();
			foreach (GameObject o in objects) {
				if (o.activeSelf) live.AddRange(o.components);
			}
			foreach (MonoBehaviour b in live) {
				if (!b.started) {
					b.started = true;
					Call(b, "Start");
				}
				Call(b, "Update");
			}
			foreach (MonoBehaviour b in live) Call(b, "OnGUI");
			string gui = string.Join("\n", GUI.lines);
			if (gui != shownGui && gui != "") System.Console.WriteLine(gui);
			shownGui = gui;
			GUI.lines.Clear();
			Input.key = KeyCode.None;
			Input.click = null;
		}

		static void Call(MonoBehaviour b, string method) {
			b.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(b, null);
		}
	}
}
