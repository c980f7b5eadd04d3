// Stand-in for the Control Freak touch-controls plug-in, written from the game's own calls for building
// and testing without Unity. It is not the real Control Freak: the host sets each stick and zone by hand.
// Host input given between two frames belongs to the next frame, as Host.Press does for keys, so the
// "Just..." states hold during that one frame (told apart by Time.time; none while Time.timeScale is 0).
using System;
using UnityEngine;

public enum TouchCoordSys { Normal }

public class TouchController : MonoBehaviour {

	public TouchStick[] sticks;
	public TouchZone[] zones;

	public TouchStick GetStick (int id) { return sticks[id]; }
	public TouchZone GetZone (int id) { return zones[id]; }
}

public class TouchStick {

	public enum StickDir { Neutral, Up, UpRight, Right, DownRight, Down, DownLeft, Left, UpLeft }

	// Below this tilt GetDigitalDir(true) reads Neutral.
	public const float DeadZone = 0.2f;

	bool pressed;
	Vector2 vec;

	public bool Pressed () { return pressed; }
	public Vector2 GetVec () { return vec; }
	public float GetTilt () { return Mathf.Clamp01(vec.magnitude); }

	// Degrees 0..360 clockwise from up (+y): right is 90, down 180, left 270.
	public float GetAngle () {
		float a = (float)(Math.Atan2(vec.x, vec.y) * 180.0 / Math.PI);
		return a < 0f ? a + 360f : a;
	}

	public StickDir GetDigitalDir (bool useDeadZone) {
		float tilt = vec.magnitude;
		if (!pressed || tilt == 0f || (useDeadZone && tilt < DeadZone)) return StickDir.Neutral;
		return (StickDir)(1 + (int)Math.Round(GetAngle() / 45f) % 8);
	}

	// The stick's vector on the ground plane (x to x, y to z), turned about the up axis by angle degrees
	// as Quaternion.Euler(0, angle, 0) turns it; normalize gives its direction alone.
	public Vector3 GetVec3d (bool normalize, float angle) {
		Vector3 v = new Vector3(vec.x, 0f, vec.y);
		if (normalize) v = v.normalized;
		double r = angle * Math.PI / 180.0;
		float c = (float)Math.Cos(r), s = (float)Math.Sin(r);
		return new Vector3(v.x * c + v.z * s, 0f, v.z * c - v.x * s);
	}

	// Host side.
	public void SetVec (Vector2 v) { pressed = true; vec = v; }
}

public class TouchZone {

	// A press released within TapTime seconds and TapDistance units of where it began is a tap; a tap
	// within DoubleTapTime seconds of the last one is a double tap.
	public const float TapTime = 0.3f, TapDistance = 10f, DoubleTapTime = 0.3f;

	bool pressed;
	Vector2 startPos, pos, frameStartPos, tapPos;
	float pressTime = float.NegativeInfinity, moveTime = float.NegativeInfinity;
	float tapTime = float.NegativeInfinity, doubleTapTime = float.NegativeInfinity;

	static bool ThisFrame (float stamp) {
		float now = Time.time;
		return stamp < now && stamp >= now - Time.deltaTime - (now + 1f) * 1e-6f;
	}

	public bool UniPressed () { return pressed; }
	public bool JustUniPressed () { return ThisFrame(pressTime); }
	public bool JustTapped () { return ThisFrame(tapTime); }
	public bool JustDoubleTapped () { return ThisFrame(doubleTapTime); }

	public float GetMultiTouchDuration () { return pressed ? Time.time - pressTime : 0f; }
	public Vector2 GetMultiPos () { return pos; }
	// This frame's movement; fromStart gives the whole drag since the press.
	public Vector2 GetMultiDragDelta () { return GetMultiDragDelta(false); }
	public Vector2 GetMultiDragDelta (bool fromStart) {
		if (!pressed) return Vector2.zero;
		if (fromStart) return pos - startPos;
		return ThisFrame(moveTime) ? pos - frameStartPos : Vector2.zero;
	}
	public Vector2 GetUniStartPos (TouchCoordSys cs) { return startPos; }
	public Vector2 GetTapPos () { return tapPos; }

	// Host side.
	public void Press (Vector2 p) {
		pressed = true;
		pressTime = moveTime = Time.time;
		startPos = pos = frameStartPos = p;
	}

	public void Move (Vector2 p) {
		if (moveTime != Time.time) frameStartPos = pos;
		moveTime = Time.time;
		pos = p;
	}

	public void Release () {
		if (!pressed) return;
		pressed = false;
		if (Time.time - pressTime > TapTime || (pos - startPos).magnitude > TapDistance) return;
		// A tap that ended a double tap does not start another one.
		bool second = Time.time - tapTime <= DoubleTapTime && tapTime != doubleTapTime;
		tapTime = Time.time;
		if (second) doubleTapTime = Time.time;
		tapPos = pos;
	}

	public void Tap (Vector2 p) { Press(p); Release(); }
}
