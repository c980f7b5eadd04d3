/*
 * Builds small scenes through Host, steps them frame by frame and checks the positions, rotations,
 * light intensities, removals and recorded gizmo calls that the camera, aiming, effect and gizmo
 * scripts leave behind. Each test creates its objects inside Host.Build with Obj, which places an
 * object and attaches scripts by type in the order given. Where mouse input matters, both axes are
 * fixed at 1 before building, so rotations grow by a fixed amount each frame. Angles are compared
 * with Near, because Euler angles come back as floats wrapped into 0..360.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

// Cameras and aiming, timed effects, editor gizmos.
public class CameraEffectTests : SceneTest
{
	// An object of the scene at (x, y, z) carrying the given scripts.
	static GameObject Obj(string name, float x, float y, float z, params Type[] scripts)
	{
		var g = new GameObject(name);
		g.transform.position = new Vector3(x, y, z);
		foreach (Type t in scripts) g.AddComponent(t);
		return g;
	}
	/// <summary>
	/// Allows 0.05 either way: Near(300, x) accepts 299.95 to 300.05, so a pitch of -60 read back
	/// as 300 passes.
	/// </summary>
	static void Near(float expected, float actual) { Assert.InRange(actual, expected - 0.05f, expected + 0.05f); }

	[Fact]
	public void Cameras_FlyTurnSpinFollowFaceAndAim()
	{
		// These distances are static, so they are zeroed first to keep values from an earlier test
		// out of this one.
		Nearest.dis1 = Nearest.dis10 = 0;
		Host.Axis("Mouse X", 1);
		Host.Axis("Mouse Y", 1);
		GameObject fly = null, roof = null, idle = null, mouse = null, spin = null, gun = null, locked = null, follow = null, gunner = null, glow = null, soldier = null, hand = null;
		Host.Build(() =>
		{
			var path = Obj("Waypoints", 0, 0, 10, typeof(WaypointCam));
			Obj("P1", 10, 0, 10).transform.parent = path.transform;
			Obj("P2", 10, 0, 0).transform.parent = path.transform;
			fly = Obj("FlyCam", 0, 0, 0, typeof(FlyCam), typeof(Camera), typeof(Nearest));
			// The MainCamera tag makes this object the one Unity returns as Camera.main.
			fly.tag = "MainCamera";
			FlyCam f = fly.GetComponent<FlyCam>();
			f.rotateSpeed = 50; f.moveSpeed = 100; f.magnitudeMax = 3;
			roof = Obj("Roof1", 3, 4, 12);
			// The building tag is all that marks Roof1; the test expects AutoDetect to turn toward
			// it and Nearest.dis1 to hold the fly camera's distance to it.
			roof.tag = "building";
			idle = Obj("idle2", 0, -2, 0);
			mouse = Obj("Head", 0, 0, 0, typeof(MouseLook1));
			spin = Obj("Pickup", 0, 0, 0, typeof(rotate));
			gun = Obj("Gun", 0, 0, 0, typeof(GUnRoatatre));
			locked = Obj("Locked", 0, 0, 0, typeof(GUnRoatatre), typeof(LockRotation));
			locked.transform.rotation = Quaternion.Euler(0, 30, 0);
			follow = Obj("Shadow", 0, 5, 0, typeof(RelativeMotion));
			follow.GetComponent<RelativeMotion>().RelativeObject = roof;
			gunner = Obj("Gunner", 0, 0, 0, typeof(AutoDetect));
			glow = Obj("Glow", 0, 0, 5, typeof(GlowPlaneOrient));
			Obj("Plane", 0, 0, 5, typeof(Renderer)).transform.parent = glow.transform;
			soldier = Obj("Soldier", 0, 0, 0, typeof(Animator), typeof(look));
			hand = Obj("Hand", 1, 2, 3);
			soldier.GetComponent<look>().rightObj = hand.transform;
			Obj("Player", 0, 0, 20);
		});
		// 2 units a frame, facing its point at once: it passes the root, P1, P2, then the root again.
		Vector3[] points = { new Vector3(0, 0, 10), new Vector3(10, 0, 10), new Vector3(10, 0, 0) };
		var seen = new List<int>();
		for (int i = 0; i < 30; i++)
		{
			Host.Step();
			// Records the index of the waypoint the camera is within 3 of, adding it only when it
			// differs from the last one recorded, so a pass through one point over several frames
			// counts once.
			int near = Array.FindIndex(points, p => Vector3.Distance(p, fly.transform.position) < 3);
			if (near >= 0 && (seen.Count == 0 || seen.Last() != near)) seen.Add(near);
		}
		// Take(4) ignores any later laps within the 30 frames.
		Assert.Equal(new[] { 0, 1, 2, 0 }, seen.Take(4));
		// 30 frames of 15 degrees: yaw 450, pitch held at 60 (up).
		Near(90, mouse.transform.eulerAngles.y);
		// 300 is -60 wrapped into 0..360.
		Near(300, mouse.transform.eulerAngles.x);
		Near(6, spin.transform.eulerAngles.y);
		Near(30, gun.transform.eulerAngles.y);
		// Gun starts at yaw 0 and Locked at 30, yet both are expected at 30 after the same 30
		// frames.
		Near(30, locked.transform.eulerAngles.y);
		// Shadow starts at (0, 5, 0) and the roof is at (3, 4, 12); the expected (3, 5, 12) takes
		// x and z from the roof and keeps Shadow's own height.
		Assert.Equal(new Vector3(3, 5, 12), follow.transform.position);
		Quaternion aim = Quaternion.LookRotation(roof.transform.position);
		// The gunner need not finish turning: it passes when the angle left to the roof is under
		// 60% of the full angle from identity, so it has covered at least 40% of the turn.
		Assert.True(Quaternion.Angle(gunner.transform.rotation, aim) < 0.6f * Quaternion.Angle(Quaternion.identity, aim));
		Assert.Equal(-fly.transform.forward, glow.transform.forward);
		Assert.Equal(0f, glow.transform.GetChild(0).renderer.material.color.a);
		Animator anim = soldier.GetComponent<Animator>();
		Assert.Equal(hand.transform.position, anim.GetIKPosition(AvatarIKGoal.RightHand));
		Assert.Equal(1f, anim.GetIKPositionWeight(AvatarIKGoal.RightHand));
		Near(Vector3.Distance(fly.transform.position, roof.transform.position), Nearest.dis1);
		Near(Vector3.Distance(fly.transform.position, idle.transform.position), Nearest.dis10);
	}

	[Fact]
	public void AutoDetect_StaysWhenBuildingBeyond55InX()
	{
		GameObject gunner = null;
		Host.Build(() =>
		{
			Obj("House", 60, 0, 10).tag = "building";
			gunner = Obj("Gunner", 0, 0, 0, typeof(AutoDetect));
		});
		// One whole-second step; in both positions the house is beyond 55 in x, and the gunner
		// must stay at identity.
		Host.Step(1, 1f);
		Assert.True(Quaternion.Angle(gunner.transform.rotation, Quaternion.identity) < 0.1f);
		// Mirroring to -60 checks that the limit holds on either side.
		GameObject.Find("House").transform.position = new Vector3(-60, 0, 10);
		Host.Step(1, 1f);
		Assert.True(Quaternion.Angle(gunner.transform.rotation, Quaternion.identity) < 0.1f);
		// A fresh scene with no building at all: the gunner must run a frame without logging an
		// error.
		Host.Reset();
		Host.Build(() => Obj("Gunner", 0, 0, 0, typeof(AutoDetect)));
		Host.Step();
		Assert.DoesNotContain(Host.Logs, l => l.StartsWith("Error"));
	}

	[Fact]
	public void MouseLook1_SingleAxisModesTurnOnlyTheirAxis()
	{
		Host.Axis("Mouse X", 1);
		Host.Axis("Mouse Y", 1);
		var yaw = Add<MouseLook1>("Body", m => m.axes = MouseLook1.RotationAxes.MouseX);
		var pitch = Add<MouseLook1>("Head", m => m.axes = MouseLook1.RotationAxes.MouseY);
		Host.Step(5);
		Near(75, yaw.transform.eulerAngles.y);
		Near(0, yaw.transform.eulerAngles.x);
		// Five frames at 15 would give 75, so the expected 300 (-60) means the pitch stops at 60.
		Near(300, pitch.transform.eulerAngles.x);
		Near(0, pitch.transform.eulerAngles.y);
	}

	[Fact]
	public void TimedEffects_PushFadeFlySwitchAndRemove()
	{
		GameObject shell = null, flash = null, flash2 = null, off = null, on = null, bullet = null;
		GameObject[] removers = null;
		Host.Build(() =>
		{
			shell = Obj("Shell", 0, 0, 0, typeof(Eject));
			shell.GetComponent<Eject>().force = new Vector3(0, 2, 0);
			shell.GetComponent<Eject>().torque = Vector3.right;
			flash = Obj("Flash", 0, 0, 0, typeof(FlashLight2));
			flash2 = Obj("Flash2", 0, 0, 0, typeof(Flashlight2));
			flash2.GetComponent<Flashlight2>().LightMult = 4;
			flash.light.intensity = flash2.light.intensity = 8;
			off = Obj("Muzzle", 0, 0, 0, typeof(DelayedDeactivation));
			on = Obj("Target", 0, 0, 0);
			on.SetActive(false);
			Obj("Activator", 0, 0, 0, typeof(TheGreatActivator)).GetComponent<TheGreatActivator>().targets = new[] { on };
			bullet = Obj("Bullet", 0, 0, 0, typeof(BulletMove1));
			bullet.transform.rotation = Quaternion.Euler(0, 90, 0);
			removers = new[] { typeof(RemoveBody), typeof(des), typeof(destroyDust), typeof(trailone), typeof(tankBulletDestroy) }
				.Select(t => Obj(t.Name, 0, 0, 0, t)).ToArray();
		});
		Host.Step(1, 0.5f);
		// After one step the rigidbody's velocity and angular velocity are expected to equal the
		// force and torque set above.
		Assert.Equal(new Vector3(0, 2, 0), shell.rigidbody.velocity);
		Assert.Equal(Vector3.right, shell.rigidbody.angularVelocity);
		// Turned 90 degrees, the bullet faces +x; 50 after 0.5 s is 100 units a second.
		Near(50, bullet.transform.position.x);
		Host.Trigger(bullet, new GameObject("Wall").AddComponent<BoxCollider>());
		Host.Step(1, 0.5f);
		Assert.True(bullet == null);
		// Both flashes start at 8; after the same two half-second steps FlashLight2 is at 6, and
		// Flashlight2 with LightMult 4 is at 4.
		Assert.Equal(6f, flash.light.intensity);
		Assert.Equal(4f, flash2.light.intensity);
		// Four more half-second steps bring the total to 3 s since the build.
		Host.Step(4, 0.5f);
		Assert.False(off.activeInHierarchy);
		Assert.True(on.activeInHierarchy);
		// 110 half-second steps add 55 s, about 58 s in all, by which time every remover object
		// must be gone.
		Host.Step(110, 0.5f);
		Assert.All(removers, g => Assert.True(g == null));
	}

	[Fact]
	public void Gizmos_DrawnAtTheObjects()
	{
		Host.Build(() =>
		{
			Obj("Marker", 1, 0, 0, typeof(DrawGizmozz1));
			var hip = Obj("Hip", 0, 2, 0, typeof(VisualizeJoint));
			var knee = Obj("Knee", 0, 1, 0);
			knee.transform.parent = hip.transform;
			Obj("Foot", 0, 0, 0).transform.parent = knee.transform;
			Obj("Shell", 5, 0, 0, typeof(Eject)).GetComponent<Eject>().force = new Vector3(0, 0, 3);
			var path = Obj("Waypoints", 0, 0, 10, typeof(WaypointCam));
			path.GetComponent<WaypointCam>().WaypointsColor = new Color(0, 0, 1);
			Obj("P1", 10, 0, 10).transform.parent = path.transform;
		});
		Host.DrawGizmos();
		// Each gizmo is written as its kind, its start, then the end point for a line or the
		// radius otherwise, then the colour without alpha. The order is checked: the joint draws
		// only the hip and the line to its knee, with nothing for the foot, and the eject line is
		// one unit long along the force of 3.
		Assert.Equal(new[]
		{
			"Sphere (1.0, 0.0, 0.0) 1 (1.0, 0.9, 0.0)",
			"Sphere (0.0, 2.0, 0.0) 0.01 (1.0, 0.0, 0.0)",
			"Line (0.0, 2.0, 0.0) (0.0, 1.0, 0.0) (1.0, 0.0, 0.0)",
			"Line (5.0, 0.0, 0.0) (5.0, 0.0, 1.0) (1.0, 0.0, 0.0)",
			"Sphere (0.0, 0.0, 10.0) 1 (0.0, 0.0, 1.0)",
			"WireSphere (0.0, 0.0, 10.0) 6 (0.0, 0.0, 1.0)",
			"Sphere (10.0, 0.0, 10.0) 1 (0.0, 0.0, 1.0)",
			"WireSphere (10.0, 0.0, 10.0) 6 (0.0, 0.0, 1.0)",
		}, Host.Gizmos.Select(g => FormattableString.Invariant($"{g.Kind} {g.From} {(g.Kind == "Line" ? (object)g.To : g.Radius)} {new Vector3(g.Color.r, g.Color.g, g.Color.b)}")));
	}

	[Fact]
	public void WaypointCam_DrawsNothingWhenDrawIsOff()
	{
		// Unlike the root in the test above, which drew its own sphere and wire sphere, this root
		// draws nothing.
		Add<WaypointCam>("Waypoints", w => w.draw = false);
		Host.DrawGizmos();
		Assert.Empty(Host.Gizmos);
	}
}
