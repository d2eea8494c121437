// Stand-in for the Unity engine (namespace UnityEngine); it is not Unity. It holds only the types and
// members that the game's scripts call, and runs them on the console: Engine is the host's side, with
// which the example program loads scenes, runs frames and feeds taps, keys and touches. The renderer
// is a list of each frame's GUI draws, the speaker a printed line a sound, and rotations are kept as
// Euler angles; a child follows its parent's position only.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;

[assembly: InternalsVisibleTo ("example")]
[assembly: InternalsVisibleTo ("tests")]

namespace UnityEngine
{
	public static class Engine
	{
		// The example's scene builders, by scene name.
		public static readonly Dictionary<string, Action> scenes = new Dictionary<string, Action> ();
		public static bool quit;
		public static int errors;
		internal static List<GameObject> objects = new List<GameObject> ();
		internal static string levelToLoad;
		static List<KeyValuePair<GameObject, float>> destroys = new List<KeyValuePair<GameObject, float>> ();
		static Dictionary<string, MethodInfo> methods = new Dictionary<string, MethodInfo> ();
		static bool loading;

		// A fresh start of the game: every object goes, the clock is reset and the scene loads at once.
		public static void Start (string scene)
		{
			foreach (GameObject go in objects.ToArray ())
				Kill (go);
			destroys.Clear ();
			Time.time = 0f;
			Time.frameCount = 0;
			Time.timeScale = 1f;
			quit = false;
			errors = 0;
			levelToLoad = null;
			Input.acceleration = Vector3.zero;
			Load (scene);
		}

		// Takes an object and its children out of the scene, as an asset to Instantiate from.
		public static void Prefab (GameObject go)
		{
			go.inScene = false;
			objects.Remove (go);
			foreach (Transform child in go.transform.children)
				Prefab (child.gameObject);
		}

		// A tap at a screen pixel, from the top left, in the next frame: a touch and a GUI click.
		public static void Tap (float x, float y)
		{
			GUI.tap = new Vector2 (x, y);
			Touch (new Vector2 (x, Screen.height - y), TouchPhase.Began);
		}

		// A finger at a screen point, from the bottom left as Unity's touches are, in the next frame.
		public static void Touch (Vector2 position, TouchPhase phase)
		{
			Input.current = new[] { new Touch { position = position, phase = phase } };
		}

		public static void Key (KeyCode key)
		{
			Input.key = key;
		}

		public static IEnumerable<GameObject> Objects {
			get { return objects.Where (Live).ToList (); }
		}

		public static void RunFrame ()
		{
			Time.frameCount++;
			Time.time += Time.deltaTime;
			foreach (MonoBehaviour b in Behaviours ().Where (b => !b.started && b.enabled)) {
				Awake (b);
				b.started = true;
				Call (b, "Start");
			}
			Each ("Update");
			foreach (MonoBehaviour b in Behaviours ())
				b.Resume (false);
			foreach (Animation a in Objects.SelectMany (go => go.components).OfType<Animation> ())
				a.Advance (Time.deltaTime);
			Each ("LateUpdate");
			GUI.drawn.Clear ();
			// OnGUI runs once a frame here, after every LateUpdate; Unity calls it several times a
			// frame, once for each GUI event such as layout and repaint.
			foreach (MonoBehaviour b in Behaviours ().Where (b => b.started && b.enabled)) {
				GUI.matrix = Matrix4x4.identity;
				GUI.enabled = true;
				Call (b, "OnGUI");
			}
			foreach (MonoBehaviour b in Behaviours ())
				b.Resume (true);
			foreach (KeyValuePair<GameObject, float> d in destroys.Where (d => Time.time >= d.Value).ToList ()) {
				destroys.Remove (d);
				Kill (d.Key);
			}
			if (levelToLoad != null) {
				string level = levelToLoad;
				levelToLoad = null;
				Load (level);
			}
			Input.current = new Touch[0];
			Input.key = null;
			GUI.tap = null;
		}

		internal static void Destroy (GameObject go, float delay)
		{
			if (delay <= 0f)
				Dying (go);
			destroys.Add (new KeyValuePair<GameObject, float> (go, Time.time + delay));
		}

		internal static GameObject Root (GameObject go)
		{
			return go.transform.parent == null ? go : Root (go.transform.parent.gameObject);
		}

		internal static bool Live (GameObject go)
		{
			return go.inScene && !go.dying && go.activeInHierarchy;
		}

		// Awake runs when a component is added, except while a scene is being built: then it waits
		// until the whole scene stands.
		internal static void Added (Component c)
		{
			if (!loading && c is MonoBehaviour)
				Awake ((MonoBehaviour)c);
		}

		internal static GameObject Clone (GameObject original, Vector3 position, Quaternion rotation)
		{
			var map = new Dictionary<object, object> (ReferenceEqualityComparer.Instance);
			var all = new List<Object> ();
			Collect (original, all);
			// Every field is copied, private ones too; Unity's Instantiate copies only serialized
			// fields, so there a private field without SerializeField starts from its initializer.
			foreach (Object o in all)
				map[o] = o.Copy ();
			foreach (object c in map.Values)
				for (Type t = c.GetType (); t != null; t = t.BaseType)
					foreach (FieldInfo f in t.GetFields (BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
						Repoint (c, f, map);
			GameObject clone = (GameObject)map[original];
			clone.transform.parentTransform = null;
			clone.transform.position = position;
			clone.transform.rotation = rotation;
			clone.name += "(Clone)";
			foreach (GameObject go in map.Values.OfType<GameObject> ()) {
				go.inScene = true;
				objects.Add (go);
			}
			foreach (MonoBehaviour b in map.Values.OfType<MonoBehaviour> ())
				Awake (b);
			return clone;
		}

		// An exception is printed and the frame goes on, as in Unity.
		internal static void Run (string where, Action action)
		{
			try {
				action ();
			} catch (Exception e) {
				errors++;
				Console.Error.WriteLine ("Exception in " + where + ": " + e);
			}
		}

		static void Collect (GameObject go, List<Object> all)
		{
			all.Add (go);
			all.AddRange (go.components);
			foreach (Transform child in go.transform.children)
				Collect (child.gameObject, all);
		}

		// A reference inside the cloned tree, alone or in a list, is pointed at its clone.
		static void Repoint (object owner, FieldInfo f, Dictionary<object, object> map)
		{
			object value = f.GetValue (owner);
			Type type = value == null ? null : value.GetType ().IsArray ? value.GetType ().GetElementType ()
				: value is IList && value.GetType ().IsGenericType ? value.GetType ().GetGenericArguments ()[0] : null;
			object mapped;
			if (value != null && map.TryGetValue (value, out mapped)) {
				f.SetValue (owner, mapped);
			} else if (type != null && typeof (Object).IsAssignableFrom (type)) {
				IList copy = value is Array ? (IList)((Array)value).Clone () : (IList)Activator.CreateInstance (value.GetType (), value);
				for (int i = 0; i < copy.Count; i++)
					if (copy[i] != null && map.TryGetValue (copy[i], out mapped))
						copy[i] = mapped;
				f.SetValue (owner, copy);
			}
		}

		static void Load (string scene)
		{
			foreach (GameObject go in objects.ToArray ())
				if (!Root (go).kept)
					Kill (go);
			Application.loadedLevelName = scene;
			loading = true;
			Run (scene, scenes[scene]);
			loading = false;
			foreach (MonoBehaviour b in Behaviours ())
				Awake (b);
		}

		static void Awake (MonoBehaviour b)
		{
			if (!b.awoken && Live (b.gameObject)) {
				b.awoken = true;
				Call (b, "Awake");
			}
		}

		static List<MonoBehaviour> Behaviours ()
		{
			return Objects.SelectMany (go => go.components).OfType<MonoBehaviour> ().ToList ();
		}

		static void Each (string callback)
		{
			foreach (MonoBehaviour b in Behaviours ().Where (b => b.started && b.enabled))
				Call (b, callback);
		}

		// Callbacks are found by name, private ones too, as Unity does; objects going away get none.
		static void Call (MonoBehaviour b, string name)
		{
			string key = b.GetType ().FullName + "." + name;
			MethodInfo m;
			if (!methods.TryGetValue (key, out m)) {
				for (Type t = b.GetType (); m == null && t != typeof (MonoBehaviour); t = t.BaseType)
					m = t.GetMethod (name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly, null, Type.EmptyTypes, null);
				methods[key] = m;
			}
			if (m != null && Live (b.gameObject))
				Run (key, () => m.Invoke (b, BindingFlags.DoNotWrapExceptions, null, null, null));
		}

		static void Dying (GameObject go)
		{
			go.dying = true;
			foreach (Transform child in go.transform.children)
				Dying (child.gameObject);
		}

		static void Kill (GameObject go)
		{
			foreach (Transform child in go.transform.children.ToArray ())
				Kill (child.gameObject);
			// No OnDisable or OnDestroy is called here, on Destroy or on a scene load; Unity calls
			// OnDestroy on each component of a destroyed object.
			go.destroyed = true;
			foreach (Component c in go.components)
				c.destroyed = true;
			if (go.transform.parentTransform != null)
				go.transform.parentTransform.children.Remove (go.transform);
			objects.Remove (go);
		}
	}

	public class Object
	{
		public string name;
		internal bool destroyed;

		static bool Dead (Object o)
		{
			return (object)o == null || o.destroyed;
		}

		// A destroyed object equals null, as in Unity.
		public static bool operator == (Object a, Object b)
		{
			return Dead (a) || Dead (b) ? Dead (a) && Dead (b) : ReferenceEquals (a, b);
		}

		public static bool operator != (Object a, Object b)
		{
			return !(a == b);
		}

		public static implicit operator bool (Object o)
		{
			return !Dead (o);
		}

		public override bool Equals (object o)
		{
			return o is Object && this == (Object)o;
		}

		public override int GetHashCode ()
		{
			return RuntimeHelpers.GetHashCode (this);
		}

		public static void Destroy (Object obj, float t = 0f)
		{
			// A component here throws an InvalidCastException; Unity's Destroy also takes a
			// component and removes only it.
			Engine.Destroy ((GameObject)obj, t);
		}

		public static void DontDestroyOnLoad (Object target)
		{
			// Marks the whole root even for a child, where Unity keeps only root objects and warns
			// for a child; a component throws here, where Unity takes its object.
			Engine.Root ((GameObject)target).kept = true;
		}

		public static Object FindObjectOfType (Type type)
		{
			return FindObjectsOfType (type).FirstOrDefault ();
		}

		public static Object[] FindObjectsOfType (Type type)
		{
			return Engine.Objects.SelectMany (go => go.components).Where (type.IsInstanceOfType).ToArray ();
		}

		public static Object Instantiate (Object original, Vector3 position, Quaternion rotation)
		{
			// Only a GameObject can be cloned here; Unity also takes a component, clones its
			// object and returns the copied component.
			return Engine.Clone ((GameObject)original, position, rotation);
		}

		internal Object Copy ()
		{
			Object copy = (Object)MemberwiseClone ();
			copy.Cloned ();
			return copy;
		}

		// Per-object state that a clone must not share with its original.
		internal virtual void Cloned ()
		{
		}
	}

	public class GameObject : Object
	{
		internal List<Component> components = new List<Component> ();
		internal bool inScene = true, dying, kept;

		public GameObject (string name)
		{
			this.name = name;
			AddComponent<Transform> ();
			Engine.objects.Add (this);
		}

		public bool activeSelf { get; private set; } = true;

		internal bool activeInHierarchy {
			get { return activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
		}

		public Transform transform {
			get { return (Transform)components[0]; }
		}

		public void SetActive (bool value)
		{
			// Only the flag changes: no OnEnable or OnDisable, and behaviours of an object first
			// activated get Awake and Start in the next RunFrame, where Unity calls Awake at once.
			activeSelf = value;
		}

		public T GetComponent<T> () where T : Component
		{
			return components.OfType<T> ().FirstOrDefault ();
		}

		public T AddComponent<T> () where T : Component
		{
			T c = Activator.CreateInstance<T> ();
			c.gameObject = this;
			components.Add (c);
			Engine.Added (c);
			return c;
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }

		public Transform transform {
			get { return gameObject.transform; }
		}

		public T GetComponent<T> () where T : Component
		{
			return gameObject.GetComponent<T> ();
		}
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool awoken, started;
		List<Routine> routines = new List<Routine> ();

		class Routine
		{
			internal IEnumerator steps;
			internal object wait;
			internal float until;
			internal int frame;
		}

		public void StartCoroutine (string methodName)
		{
			StartCoroutine ((IEnumerator)GetType ().GetMethod (methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).Invoke (this, null));
		}

		public void StartCoroutine (IEnumerator routine)
		{
			Step (new Routine { steps = routine });
		}

		internal override void Cloned ()
		{
			routines = new List<Routine> ();
			awoken = started = false;
		}

		// After Update: yield null and WaitForSeconds in game time; after OnGUI: WaitForEndOfFrame.
		internal void Resume (bool endOfFrame)
		{
			// A routine that yields anything else, such as another coroutine's IEnumerator, never
			// resumes here; Unity waits for the nested routine and then goes on.
			foreach (Routine r in routines.ToArray ())
				if (endOfFrame ? r.wait is WaitForEndOfFrame : r.wait == null && r.frame < Time.frameCount || r.wait is WaitForSeconds && Time.time >= r.until)
					Step (r);
		}

		void Step (Routine r)
		{
			bool more = false;
			Engine.Run (GetType ().Name, () => more = r.steps.MoveNext ());
			routines.Remove (r);
			if (!more)
				return;
			routines.Add (r);
			r.wait = r.steps.Current;
			r.frame = Time.frameCount;
			if (r.wait is WaitForSeconds)
				r.until = Time.time + ((WaitForSeconds)r.wait).seconds;
		}
	}

	public class Transform : Component
	{
		internal Transform parentTransform;
		internal List<Transform> children = new List<Transform> ();
		Vector3 localPosition;
		public Quaternion rotation = Quaternion.identity;
		public Vector3 localScale = Vector3.one;

		public Vector3 position {
			get { return parent == null ? localPosition : parent.position + localPosition; }
			set { localPosition = parent == null ? value : value - parent.position; }
		}

		public Vector3 eulerAngles {
			get { return rotation.eulerAngles; }
			set { rotation = Quaternion.Euler (value); }
		}

		public Vector3 forward {
			get { return rotation * Vector3.forward; }
		}

		public Transform parent {
			get { return parentTransform; }
			set {
				Vector3 p = position;
				if (parentTransform != null)
					parentTransform.children.Remove (this);
				parentTransform = value;
				if (value != null)
					value.children.Add (this);
				position = p;
			}
		}

		public Transform GetChild (int index)
		{
			return children[index];
		}

		public void LookAt (Vector3 worldPosition)
		{
			Vector3 d = worldPosition - position;
			rotation = Quaternion.Euler (-Mathf.Atan2 (d.y, Mathf.Sqrt (d.x * d.x + d.z * d.z)) * Mathf.Rad2Deg, Mathf.Atan2 (d.x, d.z) * Mathf.Rad2Deg, 0f);
		}

		public void Translate (Vector3 translation, Space relativeTo)
		{
			position += relativeTo == Space.World ? translation : rotation * translation;
		}
	}

	public enum Space { World, Self }

	public struct Vector2
	{
		public float x, y;

		public Vector2 (float x, float y)
		{
			this.x = x;
			this.y = y;
		}

		public static Vector2 zero {
			get { return new Vector2 (); }
		}

		public static Vector2 operator + (Vector2 a, Vector2 b) { return new Vector2 (a.x + b.x, a.y + b.y); }
		public static Vector2 operator - (Vector2 a, Vector2 b) { return new Vector2 (a.x - b.x, a.y - b.y); }
		public static Vector2 operator * (Vector2 a, float d) { return new Vector2 (a.x * d, a.y * d); }

		public static float Distance (Vector2 a, Vector2 b)
		{
			return (float)Math.Sqrt ((a.x - b.x) * (a.x - b.x) + (a.y - b.y) * (a.y - b.y));
		}

		public void Normalize ()
		{
			float length = Distance (this, zero);
			if (length > 0f)
				this = this * (1f / length);
		}
	}

	public struct Vector3
	{
		public float x, y, z;

		public Vector3 (float x, float y, float z)
		{
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public static Vector3 zero { get { return new Vector3 (); } }
		public static Vector3 one { get { return new Vector3 (1f, 1f, 1f); } }
		public static Vector3 right { get { return new Vector3 (1f, 0f, 0f); } }
		public static Vector3 up { get { return new Vector3 (0f, 1f, 0f); } }
		public static Vector3 forward { get { return new Vector3 (0f, 0f, 1f); } }

		public float this[int i] {
			get { return i == 0 ? x : i == 1 ? y : z; }
		}

		public static Vector3 operator + (Vector3 a, Vector3 b) { return new Vector3 (a.x + b.x, a.y + b.y, a.z + b.z); }
		public static Vector3 operator - (Vector3 a, Vector3 b) { return new Vector3 (a.x - b.x, a.y - b.y, a.z - b.z); }
		public static Vector3 operator - (Vector3 a) { return new Vector3 (-a.x, -a.y, -a.z); }
		public static Vector3 operator * (Vector3 a, float d) { return new Vector3 (a.x * d, a.y * d, a.z * d); }
		public static Vector3 operator * (float d, Vector3 a) { return a * d; }

		public static float Distance (Vector3 a, Vector3 b)
		{
			Vector3 d = a - b;
			return (float)Math.Sqrt (d.x * d.x + d.y * d.y + d.z * d.z);
		}

		public static Vector3 Lerp (Vector3 a, Vector3 b, float t)
		{
			return a + (b - a) * Math.Clamp (t, 0f, 1f);
		}

		public override string ToString ()
		{
			return FormattableString.Invariant ($"({x:0.##}, {y:0.##}, {z:0.##})");
		}
	}

	// This stand-in keeps the Euler angles, applied z, then x, then y as Unity does, not x, y, z, w.
	public struct Quaternion
	{
		Vector3 euler;

		public static Quaternion identity {
			get { return new Quaternion (); }
		}

		public Vector3 eulerAngles {
			get { return new Vector3 ((euler.x % 360f + 360f) % 360f, (euler.y % 360f + 360f) % 360f, (euler.z % 360f + 360f) % 360f); }
		}

		public static Quaternion Euler (float x, float y, float z)
		{
			return new Quaternion { euler = new Vector3 (x, y, z) };
		}

		public static Quaternion Euler (Vector3 euler)
		{
			return Euler (euler.x, euler.y, euler.z);
		}

		public static Vector3 operator * (Quaternion q, Vector3 v)
		{
			double z = q.euler.z * Mathf.Deg2Rad, x = q.euler.x * Mathf.Deg2Rad, y = q.euler.y * Mathf.Deg2Rad;
			v = new Vector3 ((float)(v.x * Math.Cos (z) - v.y * Math.Sin (z)), (float)(v.x * Math.Sin (z) + v.y * Math.Cos (z)), v.z);
			v = new Vector3 (v.x, (float)(v.y * Math.Cos (x) - v.z * Math.Sin (x)), (float)(v.y * Math.Sin (x) + v.z * Math.Cos (x)));
			return new Vector3 ((float)(v.x * Math.Cos (y) + v.z * Math.Sin (y)), v.y, (float)(v.z * Math.Cos (y) - v.x * Math.Sin (y)));
		}
	}

	// The upper three rows, by column; GUI needs no more.
	public struct Matrix4x4
	{
		Vector3 x, y, z, t;

		public static Matrix4x4 identity {
			get { return TRS (Vector3.zero, Quaternion.identity, Vector3.one); }
		}

		public static Matrix4x4 TRS (Vector3 pos, Quaternion q, Vector3 s)
		{
			return new Matrix4x4 { x = q * Vector3.right * s.x, y = q * Vector3.up * s.y, z = q * Vector3.forward * s.z, t = pos };
		}

		public Vector3 MultiplyPoint (Vector3 p)
		{
			return x * p.x + y * p.y + z * p.z + t;
		}
	}

	public struct Rect
	{
		public float x, y, width, height;

		public Rect (float x, float y, float width, float height)
		{
			this.x = x;
			this.y = y;
			this.width = width;
			this.height = height;
		}

		public bool Contains (Vector2 point)
		{
			return point.x >= x && point.x < x + width && point.y >= y && point.y < y + height;
		}

		public override string ToString ()
		{
			return FormattableString.Invariant ($"{x:0.##},{y:0.##} {width:0.##}x{height:0.##}");
		}
	}

	public struct Bounds
	{
		public Vector3 center, size;

		public Bounds (Vector3 center, Vector3 size)
		{
			this.center = center;
			this.size = size;
		}
	}

	public static class Mathf
	{
		public const float Rad2Deg = 57.29578f;
		public const float Deg2Rad = 0.01745329f;

		public static float Atan2 (float y, float x) { return (float)Math.Atan2 (y, x); }
		public static float Sqrt (float f) { return (float)Math.Sqrt (f); }
		public static float Abs (float f) { return Math.Abs (f); }
		public static float Clamp (float value, float min, float max) { return Math.Clamp (value, min, max); }
	}

	public static class Random
	{
		static System.Random numbers = new System.Random ();

		public static void InitState (int seed)
		{
			numbers = new System.Random (seed);
		}

		// The upper bound is left out.
		public static int Range (int min, int max)
		{
			return numbers.Next (min, max);
		}
	}

	public static class Time
	{
		public static float timeScale = 1f;
		public static float time { get; internal set; }
		public static int frameCount { get; internal set; }

		// 60 frames a second of game time.
		public static float deltaTime {
			get { return timeScale / 60f; }
		}

		public static float smoothDeltaTime {
			get { return deltaTime; }
		}
	}

	public static class Application
	{
		public static string loadedLevelName { get; internal set; }

		// Takes effect at the end of the frame.
		public static void LoadLevel (string name)
		{
			if (Engine.scenes.ContainsKey (name))
				Engine.levelToLoad = name;
			else
				Console.Error.WriteLine ("Scene '" + name + "' couldn't be loaded: there is no such scene.");
		}

		public static void Quit ()
		{
			Engine.quit = true;
		}

		// The browser stand-in.
		public static void OpenURL (string url)
		{
			Console.WriteLine ("open " + url);
		}
	}

	// Kept in a plain text file, key=value a line: PLAYERPREFS_FILE names it, else playerprefs.txt here.
	public static class PlayerPrefs
	{
		static Dictionary<string, int> prefs;

		static string path {
			get { return Environment.GetEnvironmentVariable ("PLAYERPREFS_FILE") ?? "playerprefs.txt"; }
		}

		static Dictionary<string, int> saved {
			get {
				if (prefs == null)
					prefs = File.Exists (path) ? File.ReadAllLines (path).Select (l => l.Split ('=')).ToDictionary (p => p[0], p => int.Parse (p[1])) : new Dictionary<string, int> ();
				return prefs;
			}
		}

		public static bool HasKey (string key)
		{
			return saved.ContainsKey (key);
		}

		public static int GetInt (string key, int defaultValue = 0)
		{
			int value;
			return saved.TryGetValue (key, out value) ? value : defaultValue;
		}

		public static void SetInt (string key, int value)
		{
			saved[key] = value;
			// Each SetInt writes the file at once; Unity keeps changes in memory until Save or the
			// application quits.
			Save ();
		}

		public static void DeleteAll ()
		{
			saved.Clear ();
			Save ();
		}

		public static void Save ()
		{
			File.WriteAllLines (path, saved.Select (p => p.Key + "=" + p.Value));
		}
	}

	// The game's art is not part of the project: every asset is a blank texture named after its path.
	public static class Resources
	{
		public static Object Load (string path)
		{
			return new Texture2D (1, 1) { name = path };
		}

		public static void UnloadUnusedAssets ()
		{
		}
	}

	public class Texture : Object
	{
	}

	public class Texture2D : Texture
	{
		/// <summary>
		/// The size is dropped; Unity's Texture2D keeps its width and height.
		/// </summary>
		public Texture2D (int width, int height)
		{
		}
	}

	public class Material : Object
	{
		public Texture mainTexture;
	}

	public class Renderer : Component
	{
		public Material material = new Material ();

		internal override void Cloned ()
		{
			material = new Material { mainTexture = material.mainTexture };
		}
	}

	public class SpriteRenderer : Renderer
	{
		public Sprite sprite;
	}

	public class Sprite : Object
	{
		public Bounds bounds { get; private set; }

		public static Sprite Create (Texture2D texture, Rect rect, Vector2 pivot, float pixelsPerUnit)
		{
			// The texture and pivot are ignored and the bounds always sit on the origin, which in
			// Unity holds only for a pivot of (0.5, 0.5).
			return new Sprite { bounds = new Bounds (Vector3.zero, new Vector3 (rect.width / pixelsPerUnit, rect.height / pixelsPerUnit, 0f)) };
		}
	}

	public class Camera : Behaviour
	{
		public float orthographicSize = 5f;

		public static Camera main {
			// The first Camera of any live object; Unity's Camera.main is the first enabled camera
			// tagged MainCamera.
			get { return (Camera)Object.FindObjectOfType (typeof (Camera)); }
		}
	}

	public class HideInInspector : Attribute
	{
	}

	public class WaitForSeconds
	{
		internal float seconds;

		public WaitForSeconds (float seconds)
		{
			this.seconds = seconds;
		}
	}

	public class WaitForEndOfFrame
	{
	}

	// The renderer stand-in: each frame's draws in screen pixels, after GUI.matrix.
	public static class GUI
	{
		public static Matrix4x4 matrix = Matrix4x4.identity;
		public static bool enabled = true;
		internal static List<Drawn> drawn = new List<Drawn> ();
		// This frame's tap, until a button takes it.
		internal static Vector2? tap;

		public static void DrawTexture (Rect position, Texture image)
		{
			drawn.Add (new Drawn (image.name, OnScreen (position), false, enabled));
		}

		public static bool Button (Rect position, string text, GUIStyle style)
		{
			Rect r = OnScreen (position);
			bool pressed = enabled && tap.HasValue && r.Contains (tap.Value);
			if (pressed)
				tap = null;
			drawn.Add (new Drawn ((pressed ? style.active : style.normal).background.name, r, true, enabled));
			return pressed;
		}

		static Rect OnScreen (Rect r)
		{
			Vector3 a = matrix.MultiplyPoint (new Vector3 (r.x, r.y, 0f)), b = matrix.MultiplyPoint (new Vector3 (r.x + r.width, r.y + r.height, 0f));
			return new Rect (a.x, a.y, b.x - a.x, b.y - a.y);
		}
	}

	public record Drawn (string texture, Rect rect, bool button, bool enabled);

	public class GUIStyle
	{
		public GUIStyleState normal = new GUIStyleState (), active = new GUIStyleState ();
	}

	public class GUIStyleState
	{
		public Texture2D background;
	}

	// The touch screen and keys stand-in, with what the host feeds in for the current frame.
	public static class Input
	{
		internal static Touch[] current = new Touch[0];
		internal static KeyCode? key;

		public static Touch[] touches {
			get { return current; }
		}

		public static int touchCount {
			get { return current.Length; }
		}

		public static Vector3 acceleration { get; internal set; }

		public static bool GetKeyDown (KeyCode k)
		{
			return key == k;
		}
	}

	public struct Touch
	{
		public Vector2 position { get; set; }
		public TouchPhase phase { get; set; }
	}

	public enum TouchPhase { Began, Moved, Ended }

	public enum KeyCode { Escape = 27 }

	public static class Screen
	{
		public static int width { get; internal set; } = 960;
		public static int height { get; internal set; } = 640;
		public static float dpi { get; internal set; }
	}

	public class AnimationClip : Object
	{
		public float length;
		public WrapMode wrapMode;
	}

	public enum WrapMode { Once = 1, Loop = 2 }

	public class AnimationState
	{
		internal AnimationClip clip;
		internal float time;
		public float speed = 1f;

		// Whole loops count, so a looping clip goes past 1.
		public float normalizedTime {
			get { return time / clip.length; }
			set { time = value * clip.length; }
		}
	}

	public class Animation : Behaviour
	{
		Dictionary<string, AnimationState> states = new Dictionary<string, AnimationState> ();
		internal string playing;

		public AnimationState this[string name] {
			get { return states.GetValueOrDefault (name); }
		}

		public bool isPlaying {
			get { return playing != null; }
		}

		public void AddClip (AnimationClip clip, string newName)
		{
			states[newName] = new AnimationState { clip = clip };
		}

		// A clip already playing goes on from where it is; any other one stops and rewinds.
		public bool Play (string animation)
		{
			if (playing != animation && playing != null)
				states[playing].time = 0f;
			playing = states.ContainsKey (animation) ? animation : null;
			return playing != null;
		}

		public bool IsPlaying (string name)
		{
			return playing == name;
		}

		internal override void Cloned ()
		{
			states = states.ToDictionary (s => s.Key, s => new AnimationState { clip = s.Value.clip, speed = s.Value.speed });
		}

		// A one-shot clip stops and rewinds at its end; a looping one goes round.
		internal void Advance (float deltaTime)
		{
			if (playing == null)
				return;
			AnimationState s = states[playing];
			s.time += deltaTime * s.speed;
			if (s.clip.wrapMode != WrapMode.Loop && s.time >= s.clip.length) {
				s.time = 0f;
				playing = null;
			}
		}
	}

	public class AudioClip : Object
	{
	}

	// The speaker stand-in: each sound started prints its clip's name, unless the volume is 0.
	public class AudioSource : Behaviour
	{
		public float volume = 1f;
		public AudioClip clip;
		public bool loop;
		public bool isPlaying { get; private set; }

		public void Play ()
		{
			// loop is ignored and isPlaying stays true until Stop; in Unity it turns false when a
			// clip that does not loop ends.
			isPlaying = true;
			PlayOneShot (clip);
		}

		public void Stop ()
		{
			isPlaying = false;
		}

		public void PlayOneShot (AudioClip clip)
		{
			if (volume > 0f)
				Console.WriteLine ("sound " + clip.name);
		}
	}

	public class Collider : Behaviour
	{
		internal virtual Vector3 Size ()
		{
			return Vector3.one;
		}
	}

	public class BoxCollider : Collider
	{
		public Vector3 size = Vector3.one;

		internal override Vector3 Size ()
		{
			return size;
		}
	}

	public class CharacterController : Collider
	{
		public float radius = 0.5f;
		public float height = 2f;

		internal override Vector3 Size ()
		{
			return new Vector3 (2f * radius, height, 2f * radius);
		}

		public void Move (Vector3 motion)
		{
			// No collision: the motion is added as it is, where Unity's Move stops or slides at
			// colliders and returns CollisionFlags.
			transform.position += motion;
		}
	}

	public struct RaycastHit
	{
		public Collider collider { get; internal set; }
	}

	// Rays against the boxes of enabled colliders; one that starts inside a box doesn't hit it.
	public static class Physics
	{
		public static bool Raycast (Vector3 origin, Vector3 direction, out RaycastHit hitInfo, float maxDistance)
		{
			hitInfo = new RaycastHit ();
			float nearest = maxDistance;
			foreach (Collider c in Object.FindObjectsOfType (typeof (Collider)).Cast<Collider> ().Where (c => c.enabled)) {
				// An axis-aligned box at the object's position: rotation, scale and a collider
				// centre play no part, unlike Unity, where the collider follows its transform.
				Vector3 min = c.transform.position - c.Size () * 0.5f, max = min + c.Size ();
				float near = 0f, far = float.MaxValue;
				bool inside = true;
				for (int i = 0; i < 3; i++) {
					inside &= origin[i] >= min[i] && origin[i] <= max[i];
					if (direction[i] == 0f) {
						if (origin[i] < min[i] || origin[i] > max[i])
							near = float.MaxValue;
						continue;
					}
					float t1 = (min[i] - origin[i]) / direction[i], t2 = (max[i] - origin[i]) / direction[i];
					near = Math.Max (near, Math.Min (t1, t2));
					far = Math.Min (far, Math.Max (t1, t2));
				}
				if (!inside && near <= far && near <= nearest) {
					nearest = near;
					hitInfo.collider = c;
				}
			}
			return hitInfo.collider != null;
		}
	}
}
