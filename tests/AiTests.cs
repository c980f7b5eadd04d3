using System.Collections.Generic;
using RAIN.Core;
using RAIN.Memory;
using RAIN.Navigation;
using RAIN.Navigation.Waypoints;
using UnityEngine;
using Xunit;

public class AiTests : SceneTest
{
	// Counts the copies of a prefab that wake in the scene, and the dodges the health GUI hears of.
	public class Probe : MonoBehaviour
	{
		public static int made, dodges;
		void Awake() { made++; }
		void EnemyDodge() { dodges++; }
	}

	/// <summary>
	/// The object has no parent, so setting position here writes localPosition directly.
	/// </summary>
	static GameObject Obj(string name, Vector3 at)
	{
		var g = new GameObject(name);
		g.transform.position = at;
		return g;
	}

	// A soldier body: animation, rigidbody and a child carrying the AI rig.
	static GameObject Body(GameObject g)
	{
		g.AddComponent<Animation>();
		g.AddComponent<Rigidbody>();
		var rig = new GameObject("AI");
		rig.transform.parent = g.transform;
		rig.AddComponent<AIRig>();
		return g;
	}

	static BasicMemory Memory(GameObject g) { return g.GetComponentInChildren<AIRig>().AI.WorkingMemory; }

	/// <summary>
	/// The robot's statics and Probe.made are reset first, because earlier tests leave them set.
	/// </summary>
	static robot Robot()
	{
		soliderprefab.isnear = false;
		Probe.made = 0;
		GameObject shell = Host.Prefab("shell");
		// Each copy of the shell that wakes raises Probe.made, so that count is the number of
		// shots fired.
		shell.AddComponent<Probe>();
		return Add<robot>("Robot", r => {
			r.gameObject.AddComponent<Animation>();
			r.gameObject.AddComponent<BoxCollider>();
			for (int i = 1; i <= 11; i++)
			{
				// Puts the eleven points on a circle of radius 30 around the origin; for i = 11, a
				// = 2π, so point11 lies at (30, 0, 0), which is where the robot starts.
				float a = i * 2 * Mathf.PI / 11;
				// The fields point1 to point11 are found by name through reflection, so a renamed
				// field makes GetField return null and the test fail here.
				typeof(robot).GetField("point" + i).SetValue(r, Obj("p" + i, new Vector3(30 * (float)System.Math.Cos(a), 0, 30 * (float)System.Math.Sin(a))));
			}
			r.transform.position = r.point11.transform.position;
			r.enemy = Obj("Enemy", r.transform.position + new Vector3(0, 0, -50));
			r.point = r.gameObject;
			// The bullet is the shell's Rigidbody, and instantiating a component copies its whole
			// GameObject, Probe included.
			r.bullet = shell.AddComponent<Rigidbody>();
			r.Muzzle = Host.Prefab("flash");
			r.ga = Host.Prefab("Blast");
		});
	}

	[Fact]
	public void Robot_WalksPointsAndFiresWhileSoldierNear()
	{
		robot r = Robot();
		var seen = new List<int> { 1 };
		// Records each change of movepoint, stopping after 400 steps or once twelve entries exist,
		// which is one full lap that ends back on point 1.
		for (int i = 0; i < 400 && seen.Count < 12; i++)
		{
			Host.Step(1, 0.25f);
			if (r.movepoint != seen[seen.Count - 1]) seen.Add(r.movepoint);
		}
		Assert.Equal(new[] { 1, 2, 3, 4, 5, 6, 7, 8, 9, 10, 11, 1 }, seen);
		Assert.True(r.animation.IsPlaying("walk"));

		var soldier = Add<soliderprefab>("Soldier");
		Host.Trigger(soldier.gameObject, r.GetComponent<BoxCollider>());
		Vector3 stand = r.transform.position;
		Host.Step(16, 0.25f);
		// Four shells are counted after these 16 steps while the soldier is near.
		Assert.Equal(4, Probe.made);
		Assert.True(r.animation.IsPlaying("shoot"));
		// The robot keeps its exact position while it fires.
		Assert.Equal(stand, r.transform.position);
		Vector3 aim = (r.enemy.transform.position - stand).normalized;
		// A dot product above 0.999 allows for rounding while still requiring forward to point at
		// the enemy.
		Assert.True(Vector3.Dot(r.transform.forward, aim) > 0.999f);
		// The shell's velocity must equal the aim direction times 40, to within 0.01.
		Assert.True((GameObject.Find("shell(Clone)").GetComponent<Rigidbody>().velocity - aim * 40).magnitude < 0.01f);
		Assert.NotNull(GameObject.Find("flash(Clone)"));

		Host.Step(8, 0.25f);
		// No shell is added over these eight steps, and the robot walks off its firing spot.
		Assert.Equal(4, Probe.made);
		Assert.NotEqual(stand, r.transform.position);
		// Near again: a new four-second episode.
		Host.Trigger(soldier.gameObject, r.GetComponent<BoxCollider>());
		Host.Step(16, 0.25f);
		// A second trigger starts a new round of firing, which brings the total to eight shells.
		Assert.Equal(8, Probe.made);
	}

	[Fact]
	public void Robot_BlowsUpOnlyOnACannonHit()
	{
		robot r = Robot();
		Host.Step(4, 0.25f);
		// A collision with an untagged object must leave the robot alive.
		Host.Collide(r.gameObject, Obj("Rock", Vector3.zero));
		Host.Step(4, 0.25f);
		Assert.True(r);
		var cannon = Obj("Shell", Vector3.zero);
		cannon.tag = "cannon";
		Vector3 at = r.transform.position;
		Host.Collide(r.gameObject, cannon);
		// Destroy is only queued, and the queue is emptied at the end of a step, so one step has
		// to pass before the bool checks below turn false.
		Host.Step();
		Assert.False(cannon);
		Assert.False(r);
		// The blast appears exactly where the robot was standing when the cannon shell hit it.
		Assert.Equal(at, GameObject.Find("Blast(Clone)").transform.position);
	}

	// The waypoint sets of a RAIN scene: CombatMove at z = 40, CombatMove2 at z = 80, 10 apart in x.
	static void Ways()
	{
		// Clears the sets left by earlier tests, so only these two registered sets exist.
		NavigationManager.Instance.Clear();
		var a = new Vector3[8];
		var b = new Vector3[8];
		for (int i = 0; i < 8; i++) { a[i] = new Vector3(10 * i, 0, 40); b[i] = new Vector3(10 * i, 0, 80); }
		NavigationManager.Instance.Register(new WaypointSet("CombatMove", a));
		NavigationManager.Instance.Register(new WaypointSet("CombatMove2", b));
	}

	static Vector3 Way(string set, int i) { return NavigationManager.Instance.GetWaypointSet(set).Waypoints[i].position; }

	[Fact]
	public void RainSoldiers_SpawnAdvanceFireAndDie()
	{
		PlayerPrefs.SetInt("Mode", 1);
		PlayerPrefs.SetInt("Sound", 0);
		GameObject sniper = Body(Host.Prefab("Sniper"));
		sniper.AddComponent<EnemyBehaviour>();
		sniper.AddComponent<EnemyFiring>();
		sniper.AddComponent<got_hin>();
		sniper.AddComponent<lookat>();
		Host.Resource("_prefabs/shell", Host.Prefab("shell"));
		Host.Resource("_prefabs/Muzzle", Host.Prefab("flash"));
		SpawnScriptNew spawner = null;
		Host.Scene(2, "Scene 2 Survive", () => {
			Ways();
			Obj("Player", new Vector3(0, 0, -30)).tag = "Player";
			Obj("Player12", new Vector3(0, 0, -30));
			Body(Obj("Soldier", Vector3.zero)).AddComponent<EnemyDamage>();
			Body(Obj("Guard", Vector3.zero)).AddComponent<enemyHit>();
			spawner = Obj("SpawnSniper", Vector3.zero).AddComponent<SpawnScriptNew>();
			spawner.objectToSpawn = sniper;
			spawner.TogSingle = true;
			spawner.aud = new AudioClip { name = "alarm" };
		});
		Host.Load(2);
		Host.Step(10, 0.25f);
		Assert.Equal("alarm", Host.OneShots[0].name);
		GameObject s = GameObject.Find("Sniper(Clone)");
		Assert.InRange(Memory(s).GetItem<float>("Timer"), 2f, 8f);

		// Waypoint 3 of CombatMove is (30, 0, 40), so the next point the sniper should pick is
		// waypoint 4, (40, 0, 40).
		s.transform.position = Way("CombatMove", 3);
		Host.Step();
		Assert.Equal(Way("CombatMove", 4), Memory(s).GetItem<Vector3>("NextPoint"));
		Assert.True(Memory(s).GetItem<bool>("attack"));
		// The sniper must face the object tagged Player at (0, 0, -30).
		Assert.True(Vector3.Dot(s.transform.forward, (new Vector3(0, 0, -30) - s.transform.position).normalized) > 0.999f);

		Host.Press(KeyCode.D);
		Host.Step();
		// Pressing D for one step must start the Fire_standing animation.
		Assert.True(s.animation.IsPlaying("Fire_standing"));
		// The shell, not the sniper, is put 100 ahead.
		Assert.True(s.transform.position == Way("CombatMove", 3));
		Assert.True(Vector3.Distance(GameObject.Find("shell(Clone)").transform.position, s.transform.position + s.transform.forward * 100) < 0.01f);
		Assert.NotNull(GameObject.Find("flash(Clone)"));

		s.SendMessage("GotHit");
		s.SendMessage("GotHit");
		// Two hits must not be enough to mark the sniper dead.
		Assert.False(s.GetComponent<got_hin>().isdead);
		s.SendMessage("GotHit");
		s.SendMessage("Die");
		Assert.True(s.animation.IsPlaying("die"));
		// Killing the spawned sniper counts once on the spawner that made it.
		Assert.Equal(1, spawner.countKilled);
		GameObject soldier = GameObject.Find("Soldier"), guard = GameObject.Find("Guard");
		soldier.SendMessage("AnimateHit");
		guard.SendMessage("GotHit");
		Assert.True(Memory(soldier).GetItem<bool>("isDead"));
		Assert.True(soldier.animation.IsPlaying("Daying_on_back"));
		Assert.True(Memory(guard).GetItem<bool>("Hit"));
		Assert.True(guard.rigidbody.isKinematic);
		Host.Step(2);
		// All three are still in the scene two steps after dying and are gone after five more
		// steps of 0.5 s, so their removal is delayed and not immediate.
		Assert.True(s && soldier && guard);
		Host.Step(5, 0.5f);
		Assert.False(s || soldier || guard);
	}

	[Fact]
	public void RainSoldiers_DefendAttacksAtFirstWaypointAndLeavesAtLast()
	{
		Probe.dodges = 0;
		var enemies = new List<GameObject>();
		Host.Scene(3, "Scene 3 Defend", () => {
			Ways();
			Obj("Player", Vector3.zero);
			// A Probe on PlayerHealthGUI counts each EnemyDodge message sent to that object.
			Obj("PlayerHealthGUI", Vector3.zero).AddComponent<Probe>();
			foreach (Vector3 at in new[] { Way("CombatMove", 0), Way("CombatMove", 1), Way("CombatMove2", 1) })
			{
				GameObject e = Body(Obj("Enemy", at));
				e.AddComponent<EnemyBehaviour>();
				enemies.Add(e);
			}
		});
		Host.Load(3);
		// Each keeps the route it drew.
		var ways = new HashSet<string>();
		for (int i = 0; i < 20; i++)
		{
			Host.Step();
			ways.Add(Memory(enemies[0]).GetItem<string>("waypoint"));
		}
		// The route the first enemy reads from memory stays the same over all 20 steps.
		Assert.Single(ways);
		Assert.True(Memory(enemies[0]).GetItem<bool>("attack"));
		Assert.True(enemies[0]);
		// The two enemies placed at waypoint 1 must be destroyed, while the enemy at CombatMove
		// waypoint 0 is still there and attacking.
		Assert.False(enemies[1] || enemies[2]);
		// Two dodges are expected, one for each enemy that was removed.
		Assert.Equal(2, Probe.dodges);
	}

	[Fact]
	public void RainSoldiers_SpawnGroupAfterTwiceTheSinglesKilledOrEachKillInDefend()
	{
		Probe.made = 0;
		GameObject sniper = Host.Prefab("Sniper");
		sniper.AddComponent<Animation>();
		sniper.AddComponent<lookat>();
		GameObject trooper = Host.Prefab("Trooper");
		trooper.AddComponent<Probe>();
		SpawnScriptNew count = null, defend = null;
		Host.Scene(4, "Scene 3 Eliminate", () => {
			count = Obj("SpawnSniper", Vector3.zero).AddComponent<SpawnScriptNew>();
			defend = Obj("SpawnSniper2", Vector3.zero).AddComponent<SpawnScriptNew>();
			count.objectToSpawn = defend.objectToSpawn = trooper;
			defend.Defend = true;
		});
		Host.Load(4);
		Host.Step();
		// Only the clone's name is changed back to the prefab's name, and its death must leave
		// countKilled at 0.
		var placed = (GameObject)Object.Instantiate(sniper, Vector3.zero, Quaternion.identity);
		placed.name = "Sniper";
		placed.SendMessage("Die");
		Assert.Equal(0, count.countKilled);
		for (int i = 0; i < 5; i++) ((GameObject)Object.Instantiate(sniper, Vector3.zero, Quaternion.identity)).SendMessage("Die");
		// After five deaths of clones the Defend spawner has started a group and the counting one
		// has not.
		Assert.True(defend.TogGroup);
		Assert.False(count.TogGroup);
		Host.Step(50, 0.25f);
		// Fifty steps later three troopers have woken.
		Assert.Equal(3, Probe.made);
		((GameObject)Object.Instantiate(sniper, Vector3.zero, Quaternion.identity)).SendMessage("Die");
		// The sixth death of a clone starts a group on the counting spawner as well.
		Assert.True(count.TogGroup);
		Host.Step(60, 0.25f);
		// Sixty more steps add six troopers, for nine in all.
		Assert.Equal(9, Probe.made);
	}

	[Fact]
	public void TouchControls_ReadStickAndZonesTouchedOrNot()
	{
		// The controller has one stick and five zones, so the stick and zone constants of
		// testdamage used below must index within those arrays.
		var pad = Add<TouchController>("CF-FPP", c => {
			c.sticks = new[] { new TouchStick() };
			c.zones = new[] { new TouchZone(), new TouchZone(), new TouchZone(), new TouchZone(), new TouchZone() };
		});
		Add<testdamage>("Player", t => t.ctrl = pad);
		Host.Step();
		pad.GetStick(testdamage.STICK_WALK).SetVec(new Vector2(0.6f, 0.8f));
		pad.GetZone(testdamage.ZONE_FIRE).Press(new Vector2(900, 300));
		pad.GetZone(testdamage.ZONE_FIRE).Move(new Vector2(920, 310));
		pad.GetZone(testdamage.ZONE_RELOAD).Tap(new Vector2(1000, 100));
		pad.GetZone(testdamage.ZONE_WEAPONCHANGE).Press(new Vector2(1100, 100));
		pad.GetZone(testdamage.ZONE_AIM).Tap(new Vector2(800, 400));
		pad.GetZone(testdamage.ZONE_AIM).Tap(new Vector2(800, 400));
		pad.GetZone(testdamage.ZONE_PAUSE).Press(new Vector2(1200, 50));
		Host.Step(2);
		// Runtime.Call catches an exception thrown by a message and logs it through Debug.LogError
		// into Host.Logs, so an empty log means no script message threw.
		Assert.Empty(Host.Logs);
	}

	[Fact]
	public void NoBehaviourYet_RunWithoutError()
	{
		Obj("Player", Vector3.zero).tag = "Player";
		Add<TowerControl1>("Tower");
		Add<boatControler>("Boat");
		var ship = Add<enemyshiplevel6lerp>("Ship");
		Host.Step(3);
		// The ship must have found the object named Player, the only object that carries the
		// Player tag.
		Assert.Equal("Player", ship.player.name);
		Assert.Empty(Host.Logs);
	}
}
