// Stand-in for the Unity engine (UnityEngine), not the engine itself: the player loop that calls the
// scripts' messages by name, coroutines, destruction and level loading, and the static services
// (Time, Input, Screen, Application, PlayerPrefs, Resources, Debug) that the scripts read.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	internal static class Runtime
	{
		internal static readonly List<GameObject> objects = new List<GameObject>();
		internal static readonly List<KeyValuePair<Object, float>> destroyQueue = new List<KeyValuePair<Object, float>>();
		internal static readonly List<Coroutine> coroutines = new List<Coroutine>();
		internal static readonly Dictionary<int, KeyValuePair<string, Action>> scenes = new Dictionary<int, KeyValuePair<string, Action>>();
		internal static readonly Dictionary<string, Object> resources = new Dictionary<string, Object>();
		internal static readonly Dictionary<string, int> intPrefs = new Dictionary<string, int>();
		internal static readonly HashSet<KeyCode> keysDown = new HashSet<KeyCode>(), nextKeys = new HashSet<KeyCode>();
		internal static readonly Dictionary<string, float> axes = new Dictionary<string, float>();
		internal static Vector2? click, nextClick;
		internal static bool building;
		internal static int? pendingLevel;
		internal static int frame;
		static readonly Dictionary<string, MethodInfo> methods = new Dictionary<string, MethodInfo>();

		internal static MethodInfo Find(Type type, string name, int maxParameters)
		{
			string key = type.FullName + "." + name;
			MethodInfo m;
			if (!methods.TryGetValue(key, out m))
			{
				for (Type t = type; m == null && t != null && t != typeof(MonoBehaviour); t = t.BaseType)
				{
					m = t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
						.FirstOrDefault(x => x.Name == name && x.GetParameters().Length <= 1);
				}
				methods[key] = m;
			}
			return m != null && m.GetParameters().Length <= maxParameters ? m : null;
		}

		// Calls a message on one script as the engine does; an exception is logged, as Unity logs it, and play goes on.
		internal static bool Call(Component c, string name, object arg = null)
		{
			MethodInfo m = Find(c.GetType(), name, 1);
			if (m == null) return false;
			try
			{
				object result = m.Invoke(c, m.GetParameters().Length == 0 ? null : new[] { arg });
				if (result is IEnumerator) StartCoroutine((MonoBehaviour)c, (IEnumerator)result);
			}
			catch (TargetInvocationException e)
			{
				Debug.LogError(e.InnerException.GetType().Name + ": " + e.InnerException.Message + " in " + c.GetType().Name + "." + name);
			}
			return true;
		}

		// Unity sets a script's serialized fields when it is created, so that no string, style or array is null.
		internal static void Serialize(Component c)
		{
			foreach (FieldInfo f in c.GetType().GetFields(BindingFlags.Instance | BindingFlags.Public))
			{
				if (f.GetValue(c) != null || f.IsInitOnly) continue;
				if (f.FieldType == typeof(string)) f.SetValue(c, "");
				else if (f.FieldType == typeof(GUIStyle)) f.SetValue(c, new GUIStyle());
				else if (f.FieldType.IsArray) f.SetValue(c, Array.CreateInstance(f.FieldType.GetElementType(), 0));
			}
		}

		internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator routine)
		{
			var co = new Coroutine { owner = owner, routine = routine };
			coroutines.Add(co);
			Advance(co);
			return co;
		}

		static void Advance(Coroutine co)
		{
			co.frame = frame;
			if (!co.routine.MoveNext()) { co.done = true; return; }
			object y = co.routine.Current;
			co.waitUntil = y is WaitForSeconds ? Time.time + ((WaitForSeconds)y).seconds : 0f;
			co.waitFor = y is IEnumerator ? StartCoroutine(co.owner, (IEnumerator)y) : y as Coroutine;
		}

		static IEnumerable<MonoBehaviour> Scripts(bool running)
		{
			return objects.Where(g => g.inScene && g.activeInHierarchy).SelectMany(g => g.components).OfType<MonoBehaviour>()
				.Where(b => b.awake && b.enabled && b.started == running).ToArray();
		}

		static void Each(string message, object arg = null)
		{
			foreach (MonoBehaviour b in Scripts(true))
			{
				if (b && b.enabled && b.gameObject.activeInHierarchy) Call(b, message, arg);
			}
		}

		internal static void Step(float dt)
		{
			frame++;
			keysDown.Clear();
			keysDown.UnionWith(nextKeys);
			nextKeys.Clear();
			click = nextClick;
			nextClick = null;
			Time.deltaTime = dt * Time.timeScale;
			Time.time += Time.deltaTime;
			Time.timeSinceLevelLoad += Time.deltaTime;

			foreach (MonoBehaviour b in Scripts(false))
			{
				if (b && b.enabled && b.gameObject.activeInHierarchy) { b.started = true; Call(b, "Start"); }
			}
			// FixedUpdate runs exactly once per step with the frame's deltaTime; Unity runs it
			// zero or more times per frame at a fixed timestep.
			Each("FixedUpdate");
			// Bodies only move by their velocity here, with no gravity, drag or collisions, unlike
			// Unity's physics.
			foreach (Rigidbody r in objects.Where(g => g.inScene && g.activeInHierarchy).Select(g => g.rigidbody).Where(r => r && !r.isKinematic))
			{
				r.transform.position += r.velocity * Time.deltaTime;
			}
			Each("Update");
			foreach (Coroutine co in coroutines.ToArray())
			{
				if (!co.owner || !co.owner.gameObject.activeInHierarchy) co.done = true;
				else if (co.frame < frame && Time.time >= co.waitUntil && (co.waitFor == null || co.waitFor.done)) Advance(co);
			}
			coroutines.RemoveAll(co => co.done);
			Each("LateUpdate");
			foreach (MonoBehaviour b in Scripts(true).Where(b => b.GetComponent<Animator>() != null))
			{
				Call(b, "OnAnimatorMove");
				Call(b, "OnAnimatorIK", 0);
			}
			Host.Texts.Clear();
			Host.Textures.Clear();
			// OnGUI is called once per frame here; Unity calls it once for each GUI event, layout
			// and repaint included.
			foreach (MonoBehaviour b in Scripts(true))
			{
				GUI.matrix = Matrix4x4.identity;
				if (b && b.enabled) Call(b, "OnGUI");
			}
			EndOfFrame();
		}

		static void EndOfFrame()
		{
			foreach (var due in destroyQueue.Where(d => d.Value <= Time.time).ToArray())
			{
				destroyQueue.Remove(due);
				due.Key.DestroyNow();
			}
			if (pendingLevel == null) return;
			int level = pendingLevel.Value;
			pendingLevel = null;
			Load(level);
		}

		internal static void Load(int level)
		{
			foreach (GameObject g in objects.Where(g => g.transform.parent == null && !g.keepOnLoad && !g.isAsset).ToArray()) g.DestroyNow();
			Application.loadedLevel = level;
			Time.timeSinceLevelLoad = 0f;
			Application.loadedLevelName = scenes[level].Key;
			Build(scenes[level].Value);
		}

		// Creates a scene's objects, then wakes them, as a scene load does once every object is in place.
		internal static void Build(Action build)
		{
			building = true;
			try { build(); }
			finally { building = false; }
			foreach (GameObject g in objects.Where(g => g.transform.parent == null).ToArray()) g.Wake();
		}

		internal static int LevelIndex(string name)
		{
			foreach (var s in scenes) if (s.Value.Key == name) return s.Key;
			return -1;
		}
	}

	public class YieldInstruction { }

	public sealed class WaitForSeconds : YieldInstruction
	{
		internal readonly float seconds;
		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}

	public sealed class Coroutine : YieldInstruction
	{
		internal MonoBehaviour owner;
		internal IEnumerator routine;
		internal Coroutine waitFor;
		internal float waitUntil;
		internal int frame;
		internal bool done;
	}

	public static class Time
	{
		public static float deltaTime { get; internal set; }
		public static float time { get; internal set; }
		public static float timeSinceLevelLoad { get; internal set; }
		public static float timeScale = 1f;
	}

	public enum KeyCode { Escape = 27, D = 100, Mouse1 = 324 }

	public static class Input
	{
		public static Vector3 mousePosition { get; internal set; }
		public static bool GetKeyDown(KeyCode key) { return Runtime.keysDown.Contains(key); }
		/// <summary>
		/// An axis that was never set reads 0 here; Unity throws an ArgumentException for an axis
		/// that is not set up in the input manager.
		/// </summary>
		public static float GetAxis(string axisName)
		{
			float v;
			return Runtime.axes.TryGetValue(axisName, out v) ? v : 0f;
		}
	}

	public static class Screen
	{
		public static int width { get; internal set; }
		public static int height { get; internal set; }
	}

	public static class Application
	{
		public static int loadedLevel { get; internal set; }
		public static string loadedLevelName { get; internal set; }
		public static void LoadLevel(int index)
		{
			if (Runtime.scenes.ContainsKey(index)) Runtime.pendingLevel = index;
			else Debug.LogError("Level " + index + " couldn't be loaded because it has not been added to the build settings.");
		}
		public static void LoadLevel(string name)
		{
			int index = Runtime.LevelIndex(name);
			if (index >= 0) LoadLevel(index);
			else Debug.LogError("Level '" + name + "' couldn't be loaded because it has not been added to the build settings.");
		}
		/// <summary>
		/// Quit and OpenURL only record the call for the test host; Unity quits the player or opens
		/// the address.
		/// </summary>
		public static void Quit() { Host.Quits++; }
		public static void OpenURL(string url) { Host.Urls.Add(url); }
	}

	/// <summary>
	/// Keeps only ints, in memory for the run; Unity's PlayerPrefs also hold floats and strings and
	/// save them to disk.
	/// </summary>
	public static class PlayerPrefs
	{
		public static int GetInt(string key) { return GetInt(key, 0); }
		public static int GetInt(string key, int defaultValue)
		{
			int v;
			return Runtime.intPrefs.TryGetValue(key, out v) ? v : defaultValue;
		}
		public static void SetInt(string key, int value) { Runtime.intPrefs[key] = value; }
	}

	public static class Resources
	{
		public static Object Load(string path, Type systemTypeInstance)
		{
			Object o;
			return Runtime.resources.TryGetValue(path, out o) && systemTypeInstance.IsInstanceOfType(o) ? o : null;
		}
	}

	public static class Debug
	{
		public static void Log(object message) { Host.Logs.Add(Convert.ToString(message)); }
		public static void LogError(object message) { Host.Logs.Add("Error: " + message); }
	}

	public enum SendMessageOptions { RequireReceiver, DontRequireReceiver }
	public enum Space { World, Self }

	[AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
	public sealed class RequireComponent : Attribute
	{
		internal readonly Type requiredType;
		public RequireComponent(Type requiredComponent) { requiredType = requiredComponent; }
	}
	public sealed class AddComponentMenu : Attribute { public AddComponentMenu(string menuName) { } }
	public sealed class ExecuteInEditMode : Attribute { }
	public class PropertyAttribute : Attribute { }
	public sealed class RangeAttribute : PropertyAttribute
	{
		public readonly float min, max;
		public RangeAttribute(float min, float max) { this.min = min; this.max = max; }
	}
}
