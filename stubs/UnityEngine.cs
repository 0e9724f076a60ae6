// Stand-in for the Unity 4 engine (UnityEngine), which cannot run here: only the members that the
// game's scripts, PlayerPrefsX and the host call. Engine plays Unity's frame loop:
// Awake/Start, FixedUpdate, 2D box triggers, mouse messages, Update, then destroys and a pending load.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine {
	public struct Vector2 {
		public float x, y;
		public Vector2(float x, float y) { this.x = x; this.y = y; }
	}

	public struct Vector3 {
		public float x, y, z;
		public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
		public static Vector3 operator +(Vector3 a, Vector3 b) { return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z); }
		public static Vector3 operator -(Vector3 a, Vector3 b) { return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z); }
		public static Vector3 operator *(Vector3 a, float d) { return new Vector3(a.x * d, a.y * d, a.z * d); }
		public static bool operator ==(Vector3 a, Vector3 b) { return (a - b).sqrMagnitude < 1e-10f; }
		public static bool operator !=(Vector3 a, Vector3 b) { return !(a == b); }
		public override bool Equals(object o) { return o is Vector3 && this == (Vector3)o; }
		public override int GetHashCode() { return x.GetHashCode() ^ y.GetHashCode() ^ z.GetHashCode(); }
		public float sqrMagnitude { get { return x * x + y * y + z * z; } }
		public static Vector3 MoveTowards(Vector3 current, Vector3 target, float maxDistanceDelta) {
			Vector3 d = target - current;
			float dist = (float)Math.Sqrt(d.sqrMagnitude);
			if (dist <= maxDistanceDelta || dist == 0f) return target;
			return current + d * (maxDistanceDelta / dist);
		}
		public override string ToString() { return string.Format("({0:0.00}, {1:0.00}, {2:0.00})", x, y, z); }
	}

	// Keeps the Euler angles it was made from; eulerAngles reads them in [0, 360).
	public struct Quaternion {
		Vector3 euler;
		public static Quaternion Euler(Vector3 e) { return new Quaternion { euler = e }; }
		public static Quaternion identity { get { return new Quaternion(); } }
		public Vector3 eulerAngles { get { return new Vector3(Wrap(euler.x), Wrap(euler.y), Wrap(euler.z)); } }
		static float Wrap(float a) { a %= 360f; return a < 0 ? a + 360f : a; }
	}

	public struct Color {
		public float r, g, b, a;
		public Color(float r, float g, float b, float a) { this.r = r; this.g = g; this.b = b; this.a = a; }
		public static Color black { get { return new Color(0, 0, 0, 1); } }
		public static Color white { get { return new Color(1, 1, 1, 1); } }
		public static Color blue { get { return new Color(0, 0, 1, 1); } }
		public static Color yellow { get { return new Color(1, 0.92f, 0.016f, 1); } }
		public static Color green { get { return new Color(0, 1, 0, 1); } }
		public static Color grey { get { return new Color(0.5f, 0.5f, 0.5f, 1); } }
		public override string ToString() { return string.Format("RGBA({0:0.00}, {1:0.00}, {2:0.00}, {3:0.00})", r, g, b, a); }
	}

	public static class Mathf {
		public static float Min(float a, float b) { return a < b ? a : b; }
	}

	public static class Time {
		public static float timeScale = 1f;
		/// <summary>
		/// deltaTime is a fixed 0.02 s times timeScale, unlike Unity, where it is the measured
		/// length of the last frame.
		/// </summary>
		public static float deltaTime { get { return 0.02f * timeScale; } }
	}

	public static class Screen {
		public static int width = 800;
		public static int height = 480;
	}

	public static class Input {
		public static Vector3 mousePosition = new Vector3(-10000f, -10000f, 0f);
		internal static bool down;
		public static bool GetMouseButtonDown(int button) { return button == 0 && down; }
	}

	public static class Application {
		public static int loadedLevel { get { return Array.IndexOf(Engine.buildList, loadedLevelName); } }
		public static string loadedLevelName { get; internal set; }
		public static void LoadLevel(int index) { Engine.pending = Engine.buildList[index]; }
		public static void LoadLevel(string name) { Engine.pending = name; }
		public static void OpenURL(string url) { Console.WriteLine("OpenURL " + url); }
	}

	public class WWW {
		public static string EscapeURL(string s) { return System.Net.WebUtility.UrlEncode(s); }
	}

	public static class PlayerPrefs {
		internal static readonly SortedDictionary<string, object> values = new SortedDictionary<string, object>();
		public static int GetInt(string key) { object v; return values.TryGetValue(key, out v) && v is int ? (int)v : 0; }
		public static void SetInt(string key, int value) { values[key] = value; }
		/// <summary>
		/// A key never set gives null here, while Unity's GetString gives an empty string.
		/// </summary>
		public static string GetString(string key) { object v; return values.TryGetValue(key, out v) ? v as string : null; }
		public static void SetString(string key, string value) { values[key] = value; }
		public static void DeleteAll() { values.Clear(); }
		public static IEnumerable<KeyValuePair<string, object>> All { get { return values; } }
	}

	public class Object {
		public string name;
		/// <summary>
		/// Only a GameObject can be destroyed here, as the cast fails on a component, which Unity
		/// would remove on its own.
		/// </summary>
		public static void Destroy(Object obj, float t = 0f) { Engine.destroys.Add(Tuple.Create((GameObject)obj, Engine.time + t)); }
		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation) {
			GameObject src = original as GameObject ?? ((Component)original).gameObject;
			GameObject copy = new GameObject(src.name + "(Clone)") { tag = src.tag };
			copy.components.Clear();
			foreach (Component c in src.components) {
				// Components are copied shallowly and keep their awoken and started flags, so a
				// copy of a started object gets no Awake or Start, unlike Unity.
				Component k = c.Clone();
				k.gameObject = copy;
				copy.components.Add(k);
				if (k is Transform) copy.transform = (Transform)k;
			}
			copy.transform.position = position;
			copy.transform.rotation = rotation;
			return original is GameObject ? (Object)copy : copy.GetComponent(original.GetType());
		}
	}

	public class GameObject : Object {
		public string tag = "Untagged";
		public bool activeSelf = true;
		internal bool destroyed;
		internal readonly List<Component> components = new List<Component>();
		public Transform transform;
		public GameObject(string name) {
			this.name = name;
			transform = AddComponent<Transform>();
			Engine.scene.Add(this);
		}
		public T AddComponent<T>() where T : Component, new() {
			T c = new T { gameObject = this };
			components.Add(c);
			return c;
		}
		public T GetComponent<T>() where T : Component { return (T)GetComponent(typeof(T)); }
		internal Component GetComponent(Type t) { return components.FirstOrDefault(t.IsInstanceOfType); }
		/// <summary>
		/// Only the flag changes: no OnEnable or OnDisable is sent, as Unity would send.
		/// </summary>
		public void SetActive(bool value) { activeSelf = value; }
		public Renderer renderer { get { return GetComponent<Renderer>(); } }
		public static GameObject Find(string name) { return Engine.scene.FirstOrDefault(g => g.activeSelf && g.name == name); }
	}

	public class Component : Object {
		public GameObject gameObject;
		public Transform transform { get { return gameObject.transform; } }
		public Renderer renderer { get { return gameObject.GetComponent<Renderer>(); } }
		public AudioSource audio { get { return gameObject.GetComponent<AudioSource>(); } }
		public Collider2D collider2D { get { return gameObject.GetComponent<Collider2D>(); } }
		public GUIText guiText { get { return gameObject.GetComponent<GUIText>(); } }
		public T GetComponent<T>() where T : Component { return gameObject.GetComponent<T>(); }
		internal virtual Component Clone() { return (Component)MemberwiseClone(); }
	}

	public class Behaviour : Component {
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour {
		internal bool awoken, started;
		public static void print(object message) { Console.Error.WriteLine(message); }
	}

	public class Transform : Component {
		public Vector3 position;
		public Vector3 localScale = new Vector3(1, 1, 1);
		public Quaternion rotation = Quaternion.identity;
		public Vector3 eulerAngles { get { return rotation.eulerAngles; } }
	}

	public class Material {
		public Color color = Color.white;
	}

	public class Renderer : Component {
		public bool enabled = true;
		public Material material = new Material();
		internal override Component Clone() {
			Renderer r = (Renderer)base.Clone();
			r.material = new Material { color = material.color };
			return r;
		}
	}

	public class Animator : Behaviour {
		internal readonly SortedDictionary<string, bool> bools = new SortedDictionary<string, bool>();
		public string state;
		/// <summary>
		/// Only the value is stored; no controller runs, so the state changes only through Play.
		/// </summary>
		public void SetBool(string name, bool value) { bools[name] = value; }
		public bool GetBool(string name) { bool v; return bools.TryGetValue(name, out v) && v; }
		public void Play(string stateName) { state = stateName; }
		public override string ToString() { return "state " + state + " " + string.Join(" ", bools.Select(b => b.Key + "=" + b.Value)); }
	}

	public class AudioClip : Object { }

	public class AudioSource : Behaviour {
		public AudioClip clip;
		public AudioClip played;
		public void Play() { played = clip; }
	}

	public class Collider2D : Behaviour { }

	public class BoxCollider2D : Collider2D {
		public Vector2 size = new Vector2(1, 1);
		internal bool Contains(float x, float y) {
			return Overlaps(x, y, 0, 0);
		}
		internal bool Overlaps(BoxCollider2D o) {
			return Overlaps(o.transform.position.x, o.transform.position.y, o.size.x * Math.Abs(o.transform.localScale.x), o.size.y * Math.Abs(o.transform.localScale.y));
		}
		/// <summary>
		/// Boxes are axis-aligned and take no offset or rotation, unlike Unity's colliders, which
		/// turn with their object.
		/// </summary>
		bool Overlaps(float x, float y, float width, float height) {
			Vector3 p = transform.position, s = transform.localScale;
			return Math.Abs(x - p.x) <= (size.x * Math.Abs(s.x) + width) / 2 && Math.Abs(y - p.y) <= (size.y * Math.Abs(s.y) + height) / 2;
		}
	}

	public class GUIText : Behaviour {
		public string text;
		public int fontSize;
	}

	public class ParticleEmitter : Component {
		public Vector3 localVelocity;
	}

	// Orthographic, size 5, at its object's position.
	public class Camera : Behaviour {
		public float orthographicSize = 5f;
		/// <summary>
		/// The first active object with a Camera counts as main, whereas Unity picks the enabled
		/// camera tagged MainCamera.
		/// </summary>
		public static Camera main { get { return Engine.Active().Select(g => g.GetComponent<Camera>()).FirstOrDefault(c => c != null); } }
		float HalfWidth { get { return orthographicSize * Screen.width / Screen.height; } }
		public Vector3 ScreenToWorldPoint(Vector3 p) {
			Vector3 c = transform.position;
			return new Vector3(c.x + (p.x / Screen.width * 2 - 1) * HalfWidth, c.y + (p.y / Screen.height * 2 - 1) * orthographicSize, c.z + p.z);
		}
		public Vector3 WorldToScreenPoint(Vector3 p) {
			Vector3 c = transform.position;
			return new Vector3(((p.x - c.x) / HalfWidth + 1) / 2 * Screen.width, ((p.y - c.y) / orthographicSize + 1) / 2 * Screen.height, p.z - c.z);
		}
		public Vector3 ScreenToViewportPoint(Vector3 p) { return new Vector3(p.x / Screen.width, p.y / Screen.height, p.z); }
	}

	// The engine loop: the scene is the list of GameObjects; messages are found by name as in Unity.
	public static class Engine {
		public static List<GameObject> scene = new List<GameObject>();
		public static string[] buildList = new string[0];
		public static Action<string> buildScene;
		internal static string pending;
		internal static float time;
		internal static readonly List<Tuple<GameObject, float>> destroys = new List<Tuple<GameObject, float>>();
		static readonly HashSet<Tuple<BoxCollider2D, BoxCollider2D>> touching = new HashSet<Tuple<BoxCollider2D, BoxCollider2D>>();
		static BoxCollider2D over;
		static bool tapped;

		public static void Load(string name) {
			scene.Clear();
			destroys.Clear();
			touching.Clear();
			over = null;
			pending = null;
			Application.loadedLevelName = name;
			buildScene(name);
		}

		public static void Tap(Vector3 world) {
			Input.mousePosition = Camera.main.WorldToScreenPoint(world);
			tapped = true;
			Frame();
		}

		public static IEnumerable<GameObject> Active() { return scene.Where(g => g.activeSelf && !g.destroyed).ToList(); }

		static void Send(GameObject g, string message, params object[] args) {
			foreach (MonoBehaviour b in g.components.OfType<MonoBehaviour>().ToList()) Call(b, message, args);
		}

		static void Call(MonoBehaviour b, string message, params object[] args) {
			if (!b.gameObject.activeSelf || b.gameObject.destroyed) return;
			MethodInfo m = b.GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if (m == null) return;
			// A method returning IEnumerator is only invoked, so its body never runs, while Unity
			// would start it as a coroutine.
			try { m.Invoke(b, m.GetParameters().Length == 0 ? null : args); }
			catch (TargetInvocationException e) { Console.Error.WriteLine(e.InnerException); }
		}

		static void Each(string message, Func<MonoBehaviour, bool> which) {
			foreach (MonoBehaviour b in Active().SelectMany(g => g.components.OfType<MonoBehaviour>()).Where(which).ToList()) Call(b, message);
		}

		public static void Frame() {
			// Awake and Start wait for the next frame instead of running when the scene loads or
			// an object is made, as in Unity.
			Each("Awake", b => !b.awoken && (b.awoken = true));
			Each("Start", b => b.enabled && !b.started && (b.started = true));
			Each("FixedUpdate", b => b.enabled);
			Triggers();
			Mouse();
			Each("Update", b => b.enabled);
			Input.down = false;
			time += Time.deltaTime;
			foreach (var d in destroys.Where(d => d.Item2 <= time).ToList()) {
				d.Item1.destroyed = true;
				scene.Remove(d.Item1);
				destroys.Remove(d);
			}
			if (pending != null) Load(pending);
		}

		static List<BoxCollider2D> Colliders() {
			return Active().Select(g => g.GetComponent<BoxCollider2D>()).Where(c => c != null && c.enabled).ToList();
		}

		static void Triggers() {
			List<BoxCollider2D> all = Colliders();
			foreach (var pair in touching.ToList()) {
				if (all.Contains(pair.Item1) && all.Contains(pair.Item2) && pair.Item1.Overlaps(pair.Item2)) continue;
				touching.Remove(pair);
				Send(pair.Item1.gameObject, "OnTriggerExit2D", pair.Item2);
				Send(pair.Item2.gameObject, "OnTriggerExit2D", pair.Item1);
			}
			for (int i = 0; i < all.Count; i++) {
				for (int k = i + 1; k < all.Count; k++) {
					// Any two enabled boxes raise trigger messages, with no isTrigger flag or
					// Rigidbody2D needed as in Unity.
					if (!all[i].Overlaps(all[k]) || !touching.Add(Tuple.Create(all[i], all[k]))) continue;
					Send(all[i].gameObject, "OnTriggerEnter2D", all[k]);
					Send(all[k].gameObject, "OnTriggerEnter2D", all[i]);
				}
			}
		}

		// The collider under the mouse nearest the camera gets OnMouseDown on a tap, then OnMouseOver each frame.
		static void Mouse() {
			Input.down = tapped;
			tapped = false;
			Camera cam = Camera.main;
			if (cam == null) return;
			Vector3 p = cam.ScreenToWorldPoint(Input.mousePosition);
			BoxCollider2D hit = Colliders().Where(c => c.Contains(p.x, p.y)).OrderBy(c => c.transform.position.z).FirstOrDefault();
			if (over != null && over != hit) Send(over.gameObject, "OnMouseExit");
			over = hit;
			if (hit == null) return;
			if (Input.down) {
				Send(hit.gameObject, "OnMouseDown");
				UI.Button button = hit.GetComponent<UI.Button>();
				if (button != null && button.enabled) button.onClick.Invoke();
			}
			Send(hit.gameObject, "OnMouseOver");
		}
	}
}
