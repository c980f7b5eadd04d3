// Stand-in for the Unity engine (UnityEngine), not the engine itself: the host's side, which the tests
// and the example use in place of the editor and the player to build scenes, step frames, give input
// and read what the scripts drew, played and asked for.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public sealed class GizmoShape
	{
		public readonly string Kind;
		public readonly Vector3 From, To;
		public readonly float Radius;
		public readonly Color Color;
		public GizmoShape(string kind, Vector3 from, Vector3 to, float radius, Color color) { Kind = kind; From = from; To = to; Radius = radius; Color = color; }
	}

	public static class Host
	{
		public static readonly List<string> Texts = new List<string>(), Logs = new List<string>(), Urls = new List<string>();
		public static readonly List<Texture> Textures = new List<Texture>();
		public static readonly List<AudioClip> OneShots = new List<AudioClip>();
		public static readonly List<GizmoShape> Gizmos = new List<GizmoShape>();
		public static int Quits;

		// Forgets every object, setting, scene and record, as a fresh start of the player does.
		public static void Reset()
		{
			foreach (GameObject g in Runtime.objects.ToArray()) g.DestroyNow();
			Runtime.objects.Clear();
			Runtime.destroyQueue.Clear();
			Runtime.coroutines.Clear();
			Runtime.scenes.Clear();
			Runtime.resources.Clear();
			Runtime.intPrefs.Clear();
			Runtime.nextKeys.Clear();
			Runtime.axes.Clear();
			Runtime.nextClick = null;
			Runtime.pendingLevel = null;
			Runtime.frame = 0;
			Random.rng = new System.Random(1);
			Texts.Clear(); Logs.Clear(); Urls.Clear(); Textures.Clear(); OneShots.Clear(); Gizmos.Clear();
			Quits = 0;
			Time.time = Time.deltaTime = Time.timeSinceLevelLoad = 0f;
			Time.timeScale = 1f;
			GUI.matrix = Matrix4x4.identity;
			Application.loadedLevel = 0;
			Application.loadedLevelName = "";
			Input.mousePosition = Vector3.zero;
			SetScreen(1280, 800);
		}

		// The build settings' scene list: an index, a name, and what the scene holds.
		public static void Scene(int index, string name, Action build) { Runtime.scenes[index] = new KeyValuePair<string, Action>(name, build); }
		public static void Load(int index) { Runtime.Load(index); }
		// Creates objects as a scene holds them (inspector values set first), then wakes them.
		public static void Build(Action build) { Runtime.Build(build); }
		// An asset such as a prefab: no scene holds it until it is instantiated.
		public static GameObject Prefab(string name)
		{
			var g = new GameObject(name);
			g.isAsset = true;
			return g;
		}
		public static void Resource(string path, Object asset) { Runtime.resources[path] = asset; }

		public static void Step(int frames = 1, float seconds = 0.02f)
		{
			for (int i = 0; i < frames; i++) Runtime.Step(seconds);
		}

		// Input of the next frame.
		public static void Press(KeyCode key) { Runtime.nextKeys.Add(key); }
		public static void Click(float x, float y) { Runtime.nextClick = new Vector2(x, y); }
		public static void Axis(string name, float value) { Runtime.axes[name] = value; }
		public static void Mouse(Vector3 position) { Input.mousePosition = position; }
		public static void SetScreen(int width, int height) { Screen.width = width; Screen.height = height; }

		// Physics events, delivered to every script of the object that receives them.
		public static void Trigger(GameObject target, Collider other) { target.SendMessage("OnTriggerEnter", other, SendMessageOptions.DontRequireReceiver); }
		public static void Collide(GameObject target, GameObject other) { target.SendMessage("OnCollisionEnter", new Collision(other), SendMessageOptions.DontRequireReceiver); }

		// The editor's pass that draws every script's gizmos.
		public static void DrawGizmos()
		{
			Gizmos.Clear();
			foreach (MonoBehaviour b in Runtime.objects.Where(g => g.inScene).SelectMany(g => g.components).OfType<MonoBehaviour>().ToArray())
			{
				Runtime.Call(b, "OnDrawGizmos");
			}
		}
	}
}
