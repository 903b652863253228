// Stands in for the Unity engine's runtime: time, input, scenes, coroutines, resources, player prefs and the frame loop.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public static class Time
	{
		internal static float now;
		internal static float levelStart;
		public static float deltaTime { get { return Engine.step; } }
		public static float time { get { return now; } }
		public static float timeSinceLevelLoad { get { return now - levelStart; } }
	}

	public static class Input
	{
		internal static bool down, up;
		internal static Vector3 pointer;
		internal static List<KeyCode> keys = new List<KeyCode>();
		internal static string typed = "";
		public static Vector3 mousePosition { get { return pointer; } }
		public static bool GetMouseButtonDown(int button) { return button == 0 && down; }
		public static bool GetMouseButtonUp(int button) { return button == 0 && up; }
		public static bool GetKeyDown(KeyCode key) { return keys.Contains(key); }
	}

	public class YieldInstruction {}

	public sealed class WaitForSeconds : YieldInstruction
	{
		internal float seconds;
		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}

	public sealed class Coroutine : YieldInstruction
	{
		internal bool done;
	}

	public class AsyncOperation : YieldInstruction
	{
		public bool isDone { get; internal set; }
	}

	public static class Application
	{
		public static string loadedLevelName { get; internal set; } = "";

		public static void LoadLevel(string name) { Engine.nextLevel = name; }

		public static AsyncOperation LoadLevelAsync(string name)
		{
			Engine.nextLevel = name;
			Engine.loading = new AsyncOperation();
			return Engine.loading;
		}

		public static void OpenURL(string url) { Engine.Print("url " + url); }

		public static void Quit()
		{
			Engine.Print("quit");
			Engine.quit = true;
			foreach (MonoBehaviour b in Engine.Behaviours()) Engine.Send(b, "OnApplicationQuit");
		}

		// GAME_DATA_PATH names the folder; else one under the user's home.
		public static string persistentDataPath {
			get {
				string path = Environment.GetEnvironmentVariable("GAME_DATA_PATH");
				if (string.IsNullOrEmpty(path)) path = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.UserProfile), ".game-data");
				Directory.CreateDirectory(path);
				return path;
			}
		}
	}

	public static class PlayerPrefs
	{
		static Dictionary<string, string> values;
		static string loadedFrom;

		static Dictionary<string, string> Values()
		{
			string file = Path.Combine(Application.persistentDataPath, "playerprefs.txt");
			if (values == null || loadedFrom != file) {
				values = new Dictionary<string, string>();
				loadedFrom = file;
				if (File.Exists(file)) {
					foreach (string line in File.ReadAllLines(file)) {
						int tab = line.IndexOf('\t');
						if (tab > 0) values[line.Substring(0, tab)] = line.Substring(tab + 1);
					}
				}
			}
			return values;
		}

		static void Write(string key, string value)
		{
			Dictionary<string, string> v = Values();
			if (value == null) v.Remove(key); else v[key] = value;
			List<string> lines = new List<string>();
			foreach (KeyValuePair<string, string> p in v) lines.Add(p.Key + "\t" + p.Value);
			File.WriteAllLines(loadedFrom, lines);
		}

		public static void SetInt(string key, int value) { Write(key, value.ToString()); }
		public static void SetString(string key, string value) { Write(key, value); }
		public static void DeleteKey(string key) { if (Values().ContainsKey(key)) Write(key, null); }
	}

	public static class Resources
	{
		// Filled by the scene table: the prefabs, each built once as a template outside the world.
		public static Dictionary<string, Func<GameObject>> prefabs = new Dictionary<string, Func<GameObject>>();
		static Dictionary<string, Object> loaded = new Dictionary<string, Object>();

		public static Object Load(string path)
		{
			if (!loaded.ContainsKey(path)) {
				if (prefabs.ContainsKey(path)) {
					bool was = Engine.building;
					Engine.building = true;
					GameObject g = prefabs[path]();
					Engine.building = was;
					Engine.roots.Remove(g.transform);
					loaded[path] = g;
				} else {
					// Missing art is a blank placeholder named after its path.
					loaded[path] = new Texture2D { name = path };
				}
			}
			return loaded[path];
		}

		public static AsyncOperation UnloadUnusedAssets() { return new AsyncOperation { isDone = true }; }
	}

	public static class Debug
	{
		public static void Log(object message) { Engine.Print("log " + message); }
	}

	// The engine's loop and the host's hooks: what the start and the tests drive.
	public static class Engine
	{
		public const float step = 0.02f;
		public static Action<string> buildScene;
		public static Action<string> output = Console.WriteLine;
		public static List<string> lines = new List<string>();
		public static List<Exception> errors = new List<Exception>();
		public static bool quit;
		internal static List<Transform> roots = new List<Transform>();
		internal static List<KeyValuePair<Object, float>> destroys = new List<KeyValuePair<Object, float>>();
		internal static List<Animation> animations = new List<Animation>();
		static List<Routine> routines = new List<Routine>();
		static Dictionary<string, MethodInfo> methods = new Dictionary<string, MethodInfo>();
		internal static bool building;
		internal static string nextLevel;
		internal static AsyncOperation loading;
		static GameObject hover, pressed;
		static int frame;

		class Routine
		{
			public MonoBehaviour owner;
			public Stack<IEnumerator> stack = new Stack<IEnumerator>();
			public Coroutine handle = new Coroutine();
			public object waitFor;
			public float wakeTime;
			public int frame;
		}

		public static void Print(string line)
		{
			lines.Add(line);
			output(line);
		}

		internal static void Show(string what, Component c, string value)
		{
			Transform t = c.transform;
			if (!building && InWorld(t)) Print(what + " " + PathOf(t) + ": " + value);
		}

		public static string PathOf(Transform t) { return t.parent == null ? t.name : PathOf(t.parent) + "/" + t.name; }

		internal static bool InWorld(Transform t) { return roots.Contains(t.root) && !t.destroyed; }

		// PATH: a root's name, then the children's names below it, as Transform.Find takes them.
		public static GameObject Find(string path)
		{
			string[] parts = path.Split(new char[] { '/' }, 2);
			for (int i = roots.Count - 1; i >= 0; i--) {
				if (roots[i].name == parts[0] && !roots[i].destroyed) {
					return parts.Length == 1 ? roots[i].gameObject : roots[i].Find(parts[1]).gameObject;
				}
			}
			return null;
		}

		public static List<GameObject> Roots()
		{
			List<GameObject> list = new List<GameObject>();
			foreach (Transform t in roots) list.Add(t.gameObject);
			return list;
		}

		internal static List<MonoBehaviour> Behaviours()
		{
			List<MonoBehaviour> list = new List<MonoBehaviour>();
			foreach (Transform t in roots.ToArray()) Collect(t, list);
			return list;
		}

		static void Collect(Transform t, List<MonoBehaviour> list)
		{
			foreach (Component c in t.gameObject.components) {
				if (c is MonoBehaviour && !c.destroyed) list.Add((MonoBehaviour)c);
			}
			foreach (Transform child in t.children.ToArray()) Collect(child, list);
		}

		// A message by name, of any access; one that returns IEnumerator runs as a coroutine.
		internal static void Send(MonoBehaviour b, string message)
		{
			if (b.destroyed) return;
			string key = b.GetType().FullName + ":" + message;
			if (!methods.ContainsKey(key)) {
				MethodInfo found = null;
				for (Type t = b.GetType(); t != null && found == null; t = t.BaseType) {
					found = t.GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly, null, Type.EmptyTypes, null);
				}
				methods[key] = found;
			}
			MethodInfo m = methods[key];
			if (m == null) return;
			try {
				object result = m.Invoke(b, null);
				if (result is IEnumerator) StartCoroutine(b, (IEnumerator)result);
			} catch (TargetInvocationException e) {
				Fault(e.InnerException);
			}
		}

		static void Fault(Exception e)
		{
			errors.Add(e);
			Print("error " + e.GetType().Name + ": " + e.Message + " " + e.StackTrace.Split('\n')[0].Trim());
		}

		internal static void Awake(Component c)
		{
			if (!(c is MonoBehaviour)) return;
			Send((MonoBehaviour)c, "Awake");
			Send((MonoBehaviour)c, "Main");
		}

		internal static void Awake(GameObject g)
		{
			List<MonoBehaviour> list = new List<MonoBehaviour>();
			Collect(g.transform, list);
			foreach (MonoBehaviour b in list) Awake(b);
		}

		internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator routine)
		{
			Routine r = new Routine { owner = owner };
			r.stack.Push(routine);
			Advance(r);
			if (r.stack.Count > 0) routines.Add(r);
			return r.handle;
		}

		static void Advance(Routine r)
		{
			r.waitFor = null;
			while (r.stack.Count > 0) {
				bool more;
				try {
					more = r.stack.Peek().MoveNext();
				} catch (Exception e) {
					Fault(e);
					r.stack.Clear();
					break;
				}
				if (!more) {
					r.stack.Pop();
					continue;
				}
				object current = r.stack.Peek().Current;
				if (current is IEnumerator) {
					r.stack.Push((IEnumerator)current);
					continue;
				}
				r.waitFor = current;
				r.frame = frame;
				if (current is WaitForSeconds) r.wakeTime = Time.now + ((WaitForSeconds)current).seconds;
				return;
			}
			r.handle.done = true;
		}

		static bool Due(Routine r)
		{
			if (r.waitFor is WaitForSeconds) return Time.now >= r.wakeTime - 0.0001f;
			if (r.waitFor is Coroutine) return ((Coroutine)r.waitFor).done;
			if (r.waitFor is AsyncOperation) return ((AsyncOperation)r.waitFor).isDone;
			return frame > r.frame;
		}

		// One frame of game time, in the engine's order.
		public static void Frame()
		{
			frame++;
			Time.now += step;
			List<MonoBehaviour> all = Behaviours();
			foreach (MonoBehaviour b in all) {
				if (!b.started) {
					b.started = true;
					Send(b, "Start");
				}
			}
			Pointer();
			foreach (MonoBehaviour b in all) Send(b, "FixedUpdate");
			foreach (MonoBehaviour b in all) Send(b, "Update");
			foreach (Routine r in routines.ToArray()) {
				if (r.owner.destroyed) r.stack.Clear(); else if (Due(r)) Advance(r);
				if (r.stack.Count == 0) routines.Remove(r);
			}
			foreach (MonoBehaviour b in all) Send(b, "LateUpdate");
			foreach (MonoBehaviour b in all) Send(b, "OnGUI");
			foreach (Animation a in animations.ToArray()) {
				if (!a.Tick()) animations.Remove(a);
			}
			foreach (KeyValuePair<Object, float> d in destroys.ToArray()) {
				if (d.Value <= Time.now + 0.0001f) {
					destroys.Remove(d);
					Remove(d.Key);
				}
			}
			Input.down = Input.up = false;
			Input.keys.Clear();
			Input.typed = "";
			if (nextLevel != null) LoadNow();
		}

		static void Pointer()
		{
			List<MonoBehaviour> over = hover != null && !hover.destroyed ? Scripts(hover) : new List<MonoBehaviour>();
			foreach (MonoBehaviour b in over) Send(b, "OnMouseOver");
			if (Input.down) {
				pressed = hover;
				foreach (MonoBehaviour b in over) Send(b, "OnMouseDown");
			}
			if (Input.up && pressed != null) {
				foreach (MonoBehaviour b in Scripts(pressed)) Send(b, "OnMouseUp");
				if (pressed == hover) {
					foreach (MonoBehaviour b in over) Send(b, "OnMouseUpAsButton");
				}
				pressed = null;
			}
		}

		static List<MonoBehaviour> Scripts(GameObject g)
		{
			List<MonoBehaviour> list = new List<MonoBehaviour>();
			foreach (Component c in g.components) if (c is MonoBehaviour && !c.destroyed) list.Add((MonoBehaviour)c);
			return list;
		}

		static void Remove(Object o)
		{
			if (o is GameObject) {
				Transform t = ((GameObject)o).transform;
				if (t.parent != null) t.parent.children.Remove(t); else roots.Remove(t);
				Mark(t);
			} else if (o is Component && !(o is Transform)) {
				o.destroyed = true;
				((Component)o).gameObject.components.Remove((Component)o);
			} else {
				o.destroyed = true;
			}
		}

		static void Mark(Transform t)
		{
			t.gameObject.destroyed = true;
			foreach (Component c in t.gameObject.components) c.destroyed = true;
			foreach (Transform child in t.children) Mark(child);
		}

		static void LoadNow()
		{
			string name = nextLevel;
			nextLevel = null;
			foreach (Transform t in roots.ToArray()) {
				if (!t.gameObject.keep) {
					roots.Remove(t);
					Mark(t);
				}
			}
			Application.loadedLevelName = name;
			Time.levelStart = Time.now;
			int first = roots.Count;
			building = true;
			buildScene(name);
			building = false;
			Print("scene " + name);
			foreach (Transform t in roots.GetRange(first, roots.Count - first)) Awake(t.gameObject);
			if (loading != null) loading.isDone = true;
			loading = null;
		}

		// The host's input: the pointer over an object (at its place on the screen), a press and release, keys, text.
		public static void Point(GameObject g)
		{
			List<MonoBehaviour> old = hover != null && hover != g && !hover.destroyed ? Scripts(hover) : new List<MonoBehaviour>();
			foreach (MonoBehaviour b in old) Send(b, "OnMouseExit");
			bool entering = hover != g;
			hover = g;
			if (g != null) {
				// Just inside the object's place, as the code's hit boxes take it.
				Vector3 p = g.transform.position - Camera.main.transform.position;
				Input.pointer = new Vector3(p.x + 641, p.y + 361, 0);
				if (entering) foreach (MonoBehaviour b in Scripts(g)) Send(b, "OnMouseEnter");
			}
		}

		// The pointer at a point of the screen: the object under it is the nearest one, within half a match-3 cell
		// (24 units), whose scripts take pointer messages.
		public static void Point(float x, float y)
		{
			Vector3 world = Camera.main.transform.position + new Vector3(x - 640, y - 360, 0);
			GameObject under = null;
			float best = 24;
			foreach (MonoBehaviour b in Behaviours()) {
				float d = Math.Max(Math.Abs(b.transform.position.x - world.x), Math.Abs(b.transform.position.y - world.y));
				if (d <= best && b.GetType().GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).Any(m => m.Name.StartsWith("OnMouse"))) {
					best = d;
					under = b.gameObject;
				}
			}
			Point(under);
			Input.pointer = new Vector3(x, y, 0);
		}

		public static void Press() { Input.down = true; }
		public static void Release() { Input.up = true; }
		public static void Key(KeyCode key) { Input.keys.Add(key); }
		public static void TypeText(string text) { Input.typed += text; }

		public static void Load(string name)
		{
			nextLevel = name;
			LoadNow();
		}

		public static void Wait(float seconds)
		{
			for (float t = 0; t < seconds - 0.0001f && !quit; t += step) Frame();
		}

		// A new world: nothing in it, time at zero, the same random draws (the tests start each case from here).
		public static void Reset()
		{
			foreach (Transform t in roots) Mark(t);
			roots.Clear();
			destroys.Clear();
			animations.Clear();
			routines.Clear();
			lines.Clear();
			errors.Clear();
			hover = pressed = null;
			nextLevel = null;
			quit = false;
			Time.now = Time.levelStart = 0;
			Random.generator = new System.Random(1);
		}
	}
}
