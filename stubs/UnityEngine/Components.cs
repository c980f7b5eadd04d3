// Stand-in for the Unity engine (UnityEngine), not the engine itself: the built-in components, assets,
// immediate-mode GUI and gizmos that the game's scripts call. Nothing is rendered, heard or simulated:
// each keeps what was set, played or drawn, for the host to read.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public class AudioClip : Object { }
	public class Texture : Object { }
	public class Texture2D : Texture
	{
		/// <summary>
		/// Width and height are ignored here, unlike Unity, which creates a texture of that size.
		/// </summary>
		public Texture2D(int width, int height) { }
	}
	public class Material : Object { public Color color = Color.white; }

	public class AudioSource : Behaviour
	{
		public AudioClip clip;
		public bool mute;
		public bool isPlaying { get; private set; }
		public void Play() { isPlaying = enabled; }
		public void Stop() { isPlaying = false; }
		public void PlayOneShot(AudioClip clip)
		{
			if (enabled) Host.OneShots.Add(clip);
			else Debug.LogError("Can not play a disabled audio source");
		}
	}

	public class AnimationState
	{
		public float speed = 1f;
	}

	public class Animation : Behaviour
	{
		readonly Dictionary<string, AnimationState> states = new Dictionary<string, AnimationState>();
		string playing;
		public AnimationState this[string name]
		{
			get
			{
				AnimationState s;
				// Any name gets a state, made on its first read, whereas Unity gives null for a
				// name that is not one of the component's clips.
				if (!states.TryGetValue(name, out s)) states[name] = s = new AnimationState();
				return s;
			}
		}
		public bool isPlaying { get { return playing != null; } }
		public bool IsPlaying(string name) { return playing == name; }
		/// <summary>
		/// Always true here, even for a name with no clip, where Unity's Play returns false.
		/// </summary>
		public bool Play(string animation) { playing = animation; return true; }
		/// <summary>
		/// The switch is instant and fadeLength is ignored, while Unity blends the two animations
		/// over that many seconds.
		/// </summary>
		public void CrossFade(string animation, float fadeLength) { playing = animation; }
		public void Stop() { playing = null; }
	}

	public enum AvatarIKGoal { RightHand }

	public class Animator : Behaviour
	{
		readonly Dictionary<string, bool> bools = new Dictionary<string, bool>();
		readonly Dictionary<int, float> layerWeights = new Dictionary<int, float>();
		readonly Dictionary<AvatarIKGoal, Vector3> ikPositions = new Dictionary<AvatarIKGoal, Vector3>();
		readonly Dictionary<AvatarIKGoal, Quaternion> ikRotations = new Dictionary<AvatarIKGoal, Quaternion>();
		readonly Dictionary<AvatarIKGoal, float> ikPositionWeights = new Dictionary<AvatarIKGoal, float>();
		readonly Dictionary<AvatarIKGoal, float> ikRotationWeights = new Dictionary<AvatarIKGoal, float>();
		Vector3 lookAtPosition;

		public void SetBool(string name, bool value) { bools[name] = value; }
		public bool GetBool(string name) { return bools.ContainsKey(name) && bools[name]; }
		public void SetLayerWeight(int layerIndex, float weight) { layerWeights[layerIndex] = weight; }
		public void SetLookAtPosition(Vector3 position) { lookAtPosition = position; }
		public void SetIKPositionWeight(AvatarIKGoal goal, float value) { ikPositionWeights[goal] = value; }
		public float GetIKPositionWeight(AvatarIKGoal goal) { return ikPositionWeights.ContainsKey(goal) ? ikPositionWeights[goal] : 0f; }
		public void SetIKRotationWeight(AvatarIKGoal goal, float value) { ikRotationWeights[goal] = value; }
		public void SetIKPosition(AvatarIKGoal goal, Vector3 goalPosition) { ikPositions[goal] = goalPosition; }
		public Vector3 GetIKPosition(AvatarIKGoal goal) { return ikPositions.ContainsKey(goal) ? ikPositions[goal] : transform.position; }
		public void SetIKRotation(AvatarIKGoal goal, Quaternion goalRotation) { ikRotations[goal] = goalRotation; }
	}

	public class Rigidbody : Component
	{
		public Vector3 velocity, angularVelocity;
		public bool useGravity = true, isKinematic, freezeRotation;
		/// <summary>
		/// The force is added straight to velocity, with no mass or time step, unlike Unity's
		/// default force mode, which divides by mass and scales by the physics step; torque is
		/// handled the same way here.
		/// </summary>
		public void AddForce(Vector3 force) { velocity += force; }
		public void AddTorque(Vector3 torque) { angularVelocity += torque; }
	}

	public class Collider : Component { public bool enabled = true; }
	public class BoxCollider : Collider { }

	public class Collision
	{
		public Collision(GameObject other) { gameObject = other; }
		public GameObject gameObject { get; private set; }
	}

	public struct Ray
	{
		public Vector3 origin, direction;
		public Ray(Vector3 origin, Vector3 direction) { this.origin = origin; this.direction = direction.normalized; }
	}

	public struct RaycastHit { }

	public static class Physics
	{
		// No colliders are simulated, so no ray hits one.
		public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo)
		{
			hitInfo = new RaycastHit();
			return false;
		}
	}

	public class Camera : Behaviour
	{
		public float fieldOfView = 60f;
		public static Camera main
		{
			get { return Runtime.objects.Where(g => g.tag == "MainCamera" && g.inScene && g.activeInHierarchy).Select(g => g.GetComponent<Camera>()).FirstOrDefault(c => c); }
		}
		// A ray from the camera through a screen point (pixels from the bottom left).
		public Ray ScreenPointToRay(Vector3 position)
		{
			float h = (float)Math.Tan(fieldOfView * Mathf.Deg2Rad / 2), aspect = (float)Screen.width / Screen.height;
			var local = new Vector3((2f * position.x / Screen.width - 1f) * h * aspect, (2f * position.y / Screen.height - 1f) * h, 1f);
			// The ray starts at the camera's position here, whereas Unity starts it on the near
			// clip plane.
			return new Ray(transform.position, transform.rotation * local);
		}
	}

	public class Light : Behaviour { public float intensity = 1f; }
	public class Renderer : Component
	{
		public Material material = new Material();
	}

	public class GUIStyleState { public Texture2D background; }
	public class GUIStyle
	{
		public GUIStyleState normal = new GUIStyleState(), active = new GUIStyleState();
	}

	public static class GUI
	{
		public static Matrix4x4 matrix = Matrix4x4.identity;
		public static int depth;

		public static void Box(Rect position, string text, GUIStyle style) { Host.Texts.Add(text); }
		public static void Label(Rect position, string text, GUIStyle style) { Host.Texts.Add(text); }
		public static void DrawTexture(Rect position, Texture image) { Host.Textures.Add(image); }
		// True in the frame in which the host's click falls in the rect, as GUI.matrix puts it on the screen.
		public static bool Button(Rect position, string text, GUIStyle style)
		{
			Host.Texts.Add(text);
			if (Runtime.click == null) return false;
			Vector3 a = matrix.MultiplyPoint(new Vector3(position.x, position.y, 0));
			Vector3 b = matrix.MultiplyPoint(new Vector3(position.x + position.width, position.y + position.height, 0));
			Vector2 p = Runtime.click.Value;
			if (p.x < Math.Min(a.x, b.x) || p.x > Math.Max(a.x, b.x) || p.y < Math.Min(a.y, b.y) || p.y > Math.Max(a.y, b.y)) return false;
			Runtime.click = null;
			return true;
		}
	}

	public static class Gizmos
	{
		public static Color color = Color.white;
		public static void DrawSphere(Vector3 center, float radius) { Host.Gizmos.Add(new GizmoShape("Sphere", center, center, radius, color)); }
		public static void DrawWireSphere(Vector3 center, float radius) { Host.Gizmos.Add(new GizmoShape("WireSphere", center, center, radius, color)); }
		public static void DrawLine(Vector3 from, Vector3 to) { Host.Gizmos.Add(new GizmoShape("Line", from, to, 0f, color)); }
	}
}
