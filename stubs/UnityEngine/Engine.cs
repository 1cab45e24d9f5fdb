// Stand-in for the Unity engine (not Unity's code): the frame loop, level loads, time, input, logging
// and PlayerPrefs, with the small host side (Host) that the example and the tests use in Unity's place.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Reflection;

namespace UnityEngine
{
	// The host's side: scene builders, frame steps, key presses and a reset.
	public static class Host
	{
		// Game seconds that one frame lasts at a time scale of 1.
		public static float frameStep = 0.02f;
		// What the scripts threw; each is also printed, as Unity logs it and goes on.
		public static readonly List<Exception> errors = new List<Exception>();
		internal static readonly Dictionary<int, Action> builders = new Dictionary<int, Action>();

		// The builder runs on each load of that level, as Unity loads its scene.
		public static void RegisterScene(int level, Action builder) { builders[level] = builder; }

		// Creates objects as a scene does: Awake and OnEnable run once all of them are built.
		public static void Build(Action builder)
		{
			Engine.suspended++;
			try
			{
				builder();
			}
			finally
			{
				Engine.suspended--;
			}
			foreach (GameObject go in Engine.scene.ToArray())
				if (go.transform.parent is null)
					Engine.Refresh(go);
		}

		// The active objects of the scene, each root followed by the objects under it.
		public static List<GameObject> ActiveObjects()
		{
			var all = new List<GameObject>();
			foreach (GameObject go in Engine.scene)
				if (go.transform.parent is null)
					all.AddRange(Engine.Tree(go));
			return all.FindAll(go => go.activeInHierarchy);
		}

		// An object outside the scene, for Instantiate, as a prefab is.
		public static GameObject Prefab(string name) { return new GameObject(name, true); }

		public static void Step(int frames = 1)
		{
			for (int i = 0; i < frames; i++)
				Engine.Frame();
		}

		// Input.GetKeyDown answers true for the key during the next frame.
		public static void PressKey(KeyCode key) { Input.pressed.Add(key); }

		// Empties the scene without messages and starts time, input, prefs and ads afresh.
		public static void Reset()
		{
			foreach (GameObject go in Engine.scene)
				go.destroyed = true;
			Engine.scene.Clear();
			Engine.destroyQueue.Clear();
			Engine.invokes.Clear();
			Engine.coroutines.Clear();
			Engine.loads.Clear();
			Engine.pendingLevel = null;
			Engine.suspended = 0;
			Physics.touching.Clear();
			Input.pressed.Clear();
			Input.down.Clear();
			builders.Clear();
			errors.Clear();
			Time.time = 0f;
			Time.timeScale = 1f;
			Application.loadedLevel = 0;
			PlayerPrefs.loaded = false;
			Advertisements.Advertisement.initialized = false;
		}
	}

	internal static class Engine
	{
		internal static readonly List<GameObject> scene = new List<GameObject>();
		internal static readonly List<(Object obj, float at)> destroyQueue = new List<(Object, float)>();
		internal static readonly List<(MonoBehaviour target, string method, float at)> invokes = new List<(MonoBehaviour, string, float)>();
		internal static readonly List<Coroutine> coroutines = new List<Coroutine>();
		internal static readonly List<AsyncOperation> loads = new List<AsyncOperation>();
		internal static int? pendingLevel;
		internal static int suspended;
		static readonly Dictionary<(Type, string, int), MethodInfo> methods = new Dictionary<(Type, string, int), MethodInfo>();

		// Finds a message by name, private ones too, and calls it; what it throws is logged.
		internal static object Call(Behaviour target, string name, params object[] args)
		{
			MethodInfo method = FindMethod(target.GetType(), name, args.Length);
			if (method == null)
				return null;
			try
			{
				return method.Invoke(target, args);
			}
			catch (TargetInvocationException e)
			{
				Report(e);
				return null;
			}
		}

		internal static void Report(Exception e)
		{
			while (e is TargetInvocationException && e.InnerException != null)
				e = e.InnerException;
			Host.errors.Add(e);
			string where = (e.StackTrace ?? "").Split('\n')[0].Trim();
			Console.WriteLine(e.GetType().Name + ": " + e.Message + " " + where);
		}

		static MethodInfo FindMethod(Type type, string name, int count)
		{
			var key = (type, name, count);
			if (methods.TryGetValue(key, out MethodInfo found))
				return found;
			for (Type t = type; found == null && t != typeof(Behaviour); t = t.BaseType)
				foreach (MethodInfo m in t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
					if (m.Name == name && m.GetParameters().Length == count)
						found = m;
			return methods[key] = found;
		}

		internal static IEnumerable<GameObject> Tree(GameObject go)
		{
			yield return go;
			foreach (Transform child in go.transform.children.ToArray())
				foreach (GameObject below in Tree(child.gameObject))
					yield return below;
		}

		internal static void Refresh(GameObject go)
		{
			foreach (GameObject each in Tree(go))
				foreach (Component c in each.components.ToArray())
					if (c is Behaviour b)
						Refresh(b);
		}

		// Awake once the object is first active in the scene; OnEnable and OnDisable as it turns.
		internal static void Refresh(Behaviour b)
		{
			if (suspended > 0 || b.destroyed)
				return;
			bool active = !b.gameObject.isAsset && b.gameObject.activeInHierarchy;
			if (active && !b.awoken)
			{
				b.awoken = true;
				Call(b, "Awake");
			}
			bool live = active && b.enabled && !b.destroyed;
			if (live != b.live)
			{
				b.live = live;
				Call(b, live ? "OnEnable" : "OnDisable");
			}
		}

		internal static void MakeAsset(GameObject go)
		{
			foreach (GameObject each in Tree(go))
			{
				each.isAsset = true;
				scene.Remove(each);
			}
		}

		// Copies a tree; references inside it are pointed at the copies, as Unity's Instantiate does.
		internal static GameObject CloneTree(GameObject source, Dictionary<Object, Object> map)
		{
			suspended++;
			GameObject copy = Copy(source, map);
			foreach (Object made in map.Values)
				for (Type t = made.GetType(); t != typeof(Object); t = t.BaseType)
					foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
						if (f.GetValue(made) is Object value && map.TryGetValue(value, out Object mapped))
							f.SetValue(made, mapped);
			suspended--;
			return copy;
		}

		static GameObject Copy(GameObject source, Dictionary<Object, Object> map)
		{
			var copy = new GameObject(source.name) { tag = source.tag, layer = source.layer, activeSelfValue = source.activeSelfValue };
			copy.transform.localPosition = source.transform.localPosition;
			copy.transform.localRotation = source.transform.localRotation;
			copy.transform.localScale = source.transform.localScale;
			map[source] = copy;
			map[source.transform] = copy.transform;
			foreach (Component c in source.components)
			{
				if (c is Transform)
					continue;
				var made = (Component)c.CloneObject();
				made.owner = copy;
				if (made is Behaviour b)
					b.awoken = b.live = b.started = false;
				copy.components.Add(made);
				map[c] = made;
			}
			foreach (Transform child in source.transform.children)
				Copy(child.gameObject, map).transform.SetParent(copy.transform);
			return copy;
		}

		// OnDisable and OnDestroy on every component, the object's own before its children's.
		internal static void DestroyNow(Object obj)
		{
			if (obj.destroyed)
				return;
			if (obj is GameObject go)
			{
				foreach (Component c in go.components.ToArray())
					DestroyComponent(c);
				foreach (Transform child in go.transform.children.ToArray())
					DestroyNow(child.gameObject);
				go.destroyed = true;
				go.transform.Detach();
				scene.Remove(go);
			}
			else if (!(obj is Transform))
			{
				DestroyComponent((Component)obj);
				((Component)obj).owner.components.Remove((Component)obj);
			}
		}

		static void DestroyComponent(Component c)
		{
			if (c is Behaviour b)
			{
				if (b.live)
				{
					b.live = false;
					Call(b, "OnDisable");
				}
				if (b.awoken)
					Call(b, "OnDestroy");
			}
			c.destroyed = true;
		}

		// Everything not kept by DontDestroyOnLoad goes; then the host's builder for the level runs.
		static void Load(int level)
		{
			foreach (GameObject go in scene.ToArray())
				if (go.transform.parent is null && !go.keepOnLoad)
					DestroyNow(go);
			Application.loadedLevel = level;
			if (Host.builders.TryGetValue(level, out Action builder))
				Host.Build(builder);
			else
				Console.WriteLine("Level " + level + " has no scene builder");
		}

		static List<Behaviour> Behaviours()
		{
			var all = new List<Behaviour>();
			foreach (GameObject go in scene.ToArray())
				foreach (Component c in go.components)
					if (c is Behaviour b)
						all.Add(b);
			return all;
		}

		static void Send(string message, bool startedOnly)
		{
			foreach (Behaviour b in Behaviours())
				if (b.live && (b.started || !startedOnly))
					Call(b, message);
		}

		internal static void Frame()
		{
			Time.time += Time.deltaTime;
			Input.down = Input.pressed;
			Input.pressed = new HashSet<KeyCode>();
			foreach (Behaviour b in Behaviours())
				if (b.live && !b.started)
				{
					b.started = true;
					Call(b, "Start");
				}
			Send("FixedUpdate", false);
			Physics.Step();
			Send("Update", true);
			foreach (var due in invokes.ToArray())
				if (due.at <= Time.time)
				{
					invokes.Remove(due);
					if (!due.target.destroyed)
						Call(due.target, due.method);
				}
			foreach (AsyncOperation op in loads.ToArray())
			{
				if (op.progress < 0.9f)
					op.progress = Math.Min(0.9f, op.progress + 0.3f);
				else
				{
					loads.Remove(op);
					op.progress = 1f;
					op.isDone = true;
					pendingLevel = op.level;
				}
			}
			foreach (Coroutine co in coroutines.ToArray())
			{
				if (co.owner.destroyed || !co.owner.gameObject.activeInHierarchy)
					coroutines.Remove(co);
				else if (co.Ready && !Advance(co))
					coroutines.Remove(co);
			}
			Send("OnGUI", true);
			foreach (var due in destroyQueue.ToArray())
				if (due.at <= Time.time)
				{
					destroyQueue.Remove(due);
					DestroyNow(due.obj);
				}
			if (pendingLevel is int level)
			{
				pendingLevel = null;
				Load(level);
			}
		}

		static bool Advance(Coroutine co)
		{
			try
			{
				return co.Advance();
			}
			catch (Exception e)
			{
				Report(e);
				return false;
			}
		}
	}

	public static class Time
	{
		public static float time { get; internal set; }
		public static float timeScale = 1f;
		public static float deltaTime { get { return Host.frameStep * timeScale; } }
	}

	public enum RuntimePlatform { OSXEditor, OSXPlayer, WindowsPlayer, WindowsWebPlayer, WindowsEditor, IPhonePlayer, Android, LinuxPlayer, LinuxEditor }

	public static class Application
	{
		public static int loadedLevel { get; internal set; }

		public static RuntimePlatform platform
		{
			get { return OperatingSystem.IsWindows() ? RuntimePlatform.WindowsPlayer : OperatingSystem.IsMacOS() ? RuntimePlatform.OSXPlayer : RuntimePlatform.LinuxPlayer; }
		}

		// The load happens at the end of the frame.
		public static void LoadLevel(int index) { Engine.pendingLevel = index; }

		// Progress rises over a few frames, then the level loads.
		public static AsyncOperation LoadLevelAsync(int index)
		{
			var op = new AsyncOperation { level = index };
			Engine.loads.Add(op);
			return op;
		}

		// Every level is local, so each is fully streamed.
		public static float GetStreamProgressForLevel(string levelName) { return 1f; }
	}

	public class AsyncOperation
	{
		internal int level;
		public float progress { get; internal set; }
		public bool isDone { get; internal set; }
	}

	public static class Debug
	{
		public static void Log(object message) { Console.WriteLine(message == null ? "Null" : Convert.ToString(message, CultureInfo.InvariantCulture)); }
		public static void Log(object message, Object context) { Log(message); }
	}

	public static class Screen
	{
		public static int width { get { return 1280; } }
		public static int height { get { return 720; } }
	}

	public enum KeyCode { None, Space, Return, Escape, A, B, C, D, E, F, G, H, I, J, K, L, M, N, O, P, Q, R, S, T, U, V, W, X, Y, Z }

	public static class Input
	{
		internal static HashSet<KeyCode> pressed = new HashSet<KeyCode>(), down = new HashSet<KeyCode>();
		public static bool GetKeyDown(KeyCode key) { return down.Contains(key); }
	}

	// Kept in a plain file (PLAYERPREFS_PATH, else under the user's local data folder), read on first
	// use and written by Save.
	public static class PlayerPrefs
	{
		internal static bool loaded;
		static readonly Dictionary<string, object> values = new Dictionary<string, object>();

		static string FilePath
		{
			get
			{
				return Environment.GetEnvironmentVariable("PLAYERPREFS_PATH")
					?? Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "UnityStandIn", "PlayerPrefs.txt");
			}
		}

		static Dictionary<string, object> Values
		{
			get
			{
				if (!loaded)
				{
					loaded = true;
					values.Clear();
					if (File.Exists(FilePath))
						foreach (string line in File.ReadAllLines(FilePath))
						{
							string[] part = line.Split('\t');
							string key = Uri.UnescapeDataString(part[1]), value = Uri.UnescapeDataString(part[2]);
							values[key] = part[0] == "i" ? int.Parse(value, CultureInfo.InvariantCulture) : (object)value;
						}
				}
				return values;
			}
		}

		public static int GetInt(string key) { return Values.TryGetValue(key, out object v) && v is int i ? i : 0; }
		public static void SetInt(string key, int value) { Values[key] = value; }
		public static string GetString(string key) { return Values.TryGetValue(key, out object v) && v is string s ? s : ""; }
		public static void SetString(string key, string value) { Values[key] = value; }
		public static void DeleteAll() { Values.Clear(); }

		public static void Save()
		{
			var lines = new List<string>();
			foreach (var pair in Values)
				lines.Add((pair.Value is int ? "i" : "s") + "\t" + Uri.EscapeDataString(pair.Key) + "\t"
					+ Uri.EscapeDataString(Convert.ToString(pair.Value, CultureInfo.InvariantCulture)));
			Directory.CreateDirectory(Path.GetDirectoryName(Path.GetFullPath(FilePath)));
			File.WriteAllLines(FilePath, lines);
		}
	}
}
