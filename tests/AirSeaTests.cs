using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

// Helicopters, ships and boats, stepped in quarter seconds (exact in float).
public class AirSeaTests : SceneTest
{
	const float F = 0.25f;

	// On the shells of the test: counts the shots of each shooter.
	public class Shot : MonoBehaviour
	{
		public static readonly Dictionary<string, int> n = new Dictionary<string, int>();
		void Awake() { n[name] = n.GetValueOrDefault(name) + 1; }
	}

	static void Run(float seconds) { Host.Step((int)(seconds / F), F); }
	static void Until(System.Func<bool> done) { for (int i = 0; i < 2000 && !done(); i++) Host.Step(1, F); }
	static void Hit(Component c, int times) { for (int i = 0; i < times; i++) c.gameObject.SendMessage("HitByBullet"); }
	static score Score() { return GameObject.Find("Score").GetComponent<score>(); }

	static GameObject At(string name, float x, float z)
	{
		var g = new GameObject(name);
		g.transform.position = new Vector3(x, 0, z);
		return g;
	}

	// Level n of the build list, with the player (turned 90°) and the score.
	static void Level(int n, System.Action build)
	{
		helibehaviour1.isfiring1 = helibehaviour2.isfiring1 = false;
		Shot.n.Clear();
		Host.Scene(n, "levels" + n, () =>
		{
			At("Player", 0, 0).transform.rotation = Quaternion.Euler(0, 90, 0);
			new GameObject("Score").AddComponent<score>();
			build();
		});
		Host.Load(n);
	}

	// Waypoints 1..3 of a 20 m square, point4 at its middle, point5 at the start (0, 0).
	static GameObject[] Points()
	{
		return new[] { At("p1", 0, 20), At("p2", 20, 20), At("p3", 20, 0), At("p4", 10, 10), At("p5", 0, 0) };
	}

	static T Heli<T>(GameObject[] p) where T : MonoBehaviour
	{
		var g = At(typeof(T).Name, 0, 0);
		g.AddComponent<Animation>();
		dynamic h = g.AddComponent<T>();
		h.point1 = p[0]; h.point2 = p[1]; h.point3 = p[2]; h.point4 = p[3]; h.point5 = p[4];
		h.point = g; h.bullet = Host.Prefab("spark"); h.bullet1 = Host.Prefab("blast").AddComponent<Shot>().gameObject;
		return (T)h;
	}

	// A boat with its shooter, sailing from (x, z) toward its point1 at (x, 100); its shells are named after the shooter.
	static MonoBehaviour Boat<C, S>(float x, float z = 200) where C : MonoBehaviour where S : MonoBehaviour
	{
		var g = At(typeof(C).Name, x, z);
		dynamic c = g.AddComponent<C>(), s = g.AddComponent<S>();
		c.point1 = At("sea", x, 100).transform;
		c.poin = s.point = g;
		c.Muzzle = s.Muzzle = Host.Prefab("flash");
		if (typeof(C) != typeof(tritonboatcontrol2)) c.Muzzle1 = Host.Prefab("wreck").AddComponent<Shot>().gameObject;
		var shell = Host.Prefab(typeof(S).Name);
		shell.AddComponent<Shot>();
		s.bullet = shell.AddComponent<Rigidbody>();
		return c;
	}

	static enemyshiplevel3 Ship()
	{
		var s = At("ship", 0, 100).AddComponent<enemyshiplevel3>();
		s.point = s.point1 = s.gameObject;
		s.bullet1 = Host.Prefab("blast");
		s.bullet = Host.Prefab("wreck").AddComponent<Shot>().gameObject;
		s.mocepoint1 = At("away", 0, 400);
		return s;
	}

	[Fact]
	public void Helicopters_LoopHitFireFallIntroAndCamera()
	{
		helibehaviour1 a = null; helibehaviour2 b = null; GameObject[] p = null; GameObject mi = null, cam = null; Behaviour[] hud = null;
		Level(1, () =>
		{
			p = Points();
			a = Heli<helibehaviour1>(p); b = Heli<helibehaviour2>(p);
			mi = At("Mi24heli", 0, 300);
			mi.AddComponent<Animation>();
			mi.AddComponent<level7snow>().point = At("pad", 0, 100);
			hud = new Behaviour[] { Score(), new GameObject("CF-FPP").AddComponent<TouchController>(), new GameObject("Pause & Quit").AddComponent<PauseGame>(),
				new GameObject("Time").AddComponent<time>(), new GameObject("Health").AddComponent<health>() };
			cam = At("Main Camera", 0, 0);
			cam.AddComponent<cameralevel7>();
		});
		// level7snow takes the HUD, waits 3 s, flies in, hands the HUD back and hides Mi24heli.
		Run(2.75f);
		Assert.Equal(300f, mi.transform.position.z);
		Assert.All(hud, h => Assert.False(h.enabled));
		Until(() => !mi.activeInHierarchy);
		Assert.Equal(100f, mi.transform.position.z);
		Assert.All(hud, h => Assert.True(h.enabled));
		// Both helicopters fly waypoints 1, 2, 3, then 5 and round again.
		foreach (MonoBehaviour h in new MonoBehaviour[] { a, b })
		{
			dynamic d = h;
			Until(() => d.movepoint == 1);
			foreach (int m in new[] { 2, 3, 4, 1 })
			{
				Until(() => d.movepoint == m);
				Assert.Equal(m, (int)d.movepoint);
			}
		}
		// Hit, they go to point4 and fire near it; twelve hits bring them down for 100 and one blast each.
		Hit(a, 1); Hit(b, 1);
		Until(() => helibehaviour1.isfiring1 && helibehaviour2.isfiring1);
		Assert.All(new MonoBehaviour[] { a, b }, h => Assert.True(Vector3.Distance(h.transform.position, p[3].transform.position) <= 10));
		Hit(a, 11); Hit(b, 11);
		Run(2.5f);
		Assert.True(a == null && b == null);
		Assert.Equal(2, Shot.n["blast(Clone)"]);
		Assert.Equal(200, Score().GameScore);
		Assert.Equal(2, Score().count);
		// cameralevel7 removes itself after 70 s.
		Until(() => Time.time >= 69);
		Assert.True(cam);
		Until(() => cam == null);
		Assert.InRange(Time.time, 70f, 70.5f);
	}

	[Fact]
	public void Helicopters_TwelveHitsRemoveAfterTwoSecondsAndScoreOnce()
	{
		helibehaviour2 h = null;
		Level(2, () => h = Heli<helibehaviour2>(Points()));
		Run(F);
		Hit(h, 11);
		Run(10);
		Assert.True(h && helibehaviour2.isfiring1);
		Hit(h, 1);
		Run(1.75f);
		Assert.True(h);
		Assert.False(helibehaviour2.isfiring1);
		Assert.True(h.animation.IsPlaying("Land Gear DOWN"));
		Run(0.5f);
		Assert.True(h == null);
		Assert.Equal(100, Score().GameScore);
		Assert.Equal(1, Score().count);
	}

	[Fact]
	public void Helicopters_LevelPicksPath()
	{
		helibehaviour1 a = null; helibehaviour2 b = null; GameObject[] p = null;
		// Levels 4..6: a hit helicopter keeps its loop for 40 s, only then goes to point4 and fires.
		Level(5, () => a = Heli<helibehaviour1>(Points()));
		Run(F);
		Hit(a, 1);
		Until(() => helibehaviour1.isfiring1);
		Assert.InRange(Time.time, 40f, 42f);
		// Levels 3..5: helibehaviour2 hovers 7 s before it flies; in level 4 too, where twelve hits bring both down with one blast each.
		Level(4, () => { p = Points(); a = Heli<helibehaviour1>(p); b = Heli<helibehaviour2>(p); });
		Run(6.75f);
		Assert.Equal(Vector3.zero, b.transform.position);
		Run(0.5f);
		Assert.NotEqual(Vector3.zero, b.transform.position);
		Hit(a, 12); Hit(b, 12);
		Run(2.5f);
		Assert.True(a == null && b == null);
		Assert.Equal(2, Shot.n["blast(Clone)"]);
		// Levels 7..8: helibehaviour1 closes its loop through point4, facing it; helibehaviour2 flies to point1 and stays.
		Level(7, () => { p = Points(); a = Heli<helibehaviour1>(p); b = Heli<helibehaviour2>(p); });
		foreach (int m in new[] { 2, 3, 4 })
		{
			Until(() => a.movepoint == m);
			Assert.Equal(m, a.movepoint);
		}
		Assert.True(Vector3.Dot(a.transform.forward, (p[3].transform.position - a.transform.position).normalized) > 0.999f);
		Until(() => a.transform.position == p[3].transform.position);
		Assert.Equal(p[3].transform.position, a.transform.position);
		Run(F);
		Assert.Equal(1, a.movepoint);
		Run(5);
		Vector3 stop = b.transform.position;
		Assert.True(Vector3.Distance(stop, p[0].transform.position) < 3);
		Run(2);
		Assert.Equal(stop, b.transform.position);
	}

	[Fact]
	public void ShipsAndBoats_SailFireAndSink()
	{
		MonoBehaviour[] boats = null; enemyshiplevel3 ship = null;
		Level(3, () =>
		{
			boats = new[] { Boat<cardeneaship, cardeneashipshoot>(-30), Boat<cardenasshipcontrol1, cardenasshipshooting1>(-20),
				Boat<cardenasshipcontrol2, cardenasshipshooting2>(-10), Boat<cardenasshipcontrol3, cardenasshipshooting3>(0),
				Boat<tritonboatcontrol, tritonboatshooting>(10), Boat<tritonboatcontrol2, tritonboatshooting2>(20),
				Boat<tritonshipcontrol3, tritonshipshootl3>(30) };
			ship = Ship();
		});
		// Hit once far off, they sail on to within 40 of point1, then face the player and each shooter fires.
		Run(F);
		foreach (var s in boats) Hit(s, 1);
		Until(() => Shot.n.Count == 7);
		Assert.Equal(7, Shot.n.Count);
		Assert.All(boats, s =>
		{
			Assert.InRange(s.transform.position.z, 132f, 140f);
			Assert.True(Vector3.Dot(s.transform.forward, -s.transform.position.normalized) > 0.999f);
		});
		// The ship turns toward the player's heading when hit.
		Assert.InRange(Quaternion.Angle(ship.transform.rotation, Quaternion.Euler(0, 90, 0)), 89f, 91f);
		Hit(ship, 1);
		Run(2);
		Assert.True(Quaternion.Angle(ship.transform.rotation, Quaternion.Euler(0, 90, 0)) < 45);
		// Ten hits sink a boat, twelve the ship, 100 and one wreck each (tritonboatcontrol2 has none).
		foreach (var s in boats) Hit(s, 9);
		Hit(ship, 11);
		Run(2.5f);
		Assert.True(boats.All(s => s == null) && ship == null);
		Assert.Equal(7, Shot.n["wreck(Clone)"]);
		Assert.Equal(800, Score().GameScore);
		Assert.Equal(8, Score().count);
	}

	[Fact]
	public void ShipsAndBoats_FirstShotAfterDelayThenEveryFiveSeconds()
	{
		MonoBehaviour boat = null;
		Level(3, () => boat = Boat<tritonboatcontrol, tritonboatshooting>(0, 120));
		Run(13.75f);
		Assert.Empty(Shot.n);
		Run(F);
		Assert.Equal(1, Shot.n["tritonboatshooting(Clone)"]);
		Assert.Equal(boat.transform.forward * 75, GameObject.Find("tritonboatshooting(Clone)").rigidbody.velocity);
		Run(4.75f);
		Assert.Equal(1, Shot.n["tritonboatshooting(Clone)"]);
		Run(F);
		Assert.Equal(2, Shot.n["tritonboatshooting(Clone)"]);
	}

	[Fact]
	public void ShipsAndBoats_HitsRemoveAfterDelayAndScoreOnce()
	{
		MonoBehaviour boat = null; enemyshiplevel3 ship = null;
		Level(3, () => { boat = Boat<cardenasshipcontrol2, cardenasshipshooting2>(0, 120); ship = Ship(); });
		Run(F);
		Hit(boat, 9); Hit(ship, 11);
		Run(5);
		Assert.True(boat && ship && cardenasshipcontrol2.isfiring);
		Hit(boat, 1); Hit(ship, 1);
		Run(1.5f);
		Assert.True(boat && ship);
		Assert.False(cardenasshipcontrol2.isfiring);
		Run(F);
		Assert.True(boat == null && ship);
		Run(0.5f);
		Assert.True(ship == null);
		Assert.Equal(200, Score().GameScore);
		Assert.Equal(2, Score().count);
	}

	[Fact]
	public void ShipsAndBoats_Level5ShipMovesOnTenSecondsAfterScore600()
	{
		enemyshiplevel3 ship = null;
		Level(5, () => ship = Ship());
		Run(F);
		Score().GameScore = 599;
		Run(20);
		Assert.Equal(100f, ship.transform.position.z);
		Score().GameScore = 600;
		Run(9.75f);
		Assert.Equal(100f, ship.transform.position.z);
		Run(1);
		Assert.Equal(145f, ship.transform.position.z);
	}
}
