using System;
using UnityEngine;
using Xunit;

// Patrolling soldiers and enemy vehicles. Their scripts are near-copies with the same public
// fields, so one helper builds any of them (dynamic sets the fields by name).
public class EnemyTests : SceneTest
{
	GameObject player;

	// The player at the origin and the HUD's score, as every mission scene holds them.
	score Begin()
	{
		player = new GameObject("Player") { tag = "Player" };
		return Add<score>("Score");
	}

	static GameObject Point(float x, float z)
	{
		var g = new GameObject("point");
		g.transform.position = new Vector3(x, 0, z);
		return g;
	}

	// An enemy of type t at (x, z) with its shooter s (if any) on it, firing shells named after t.
	static Component Unit(Type t, Type s, float x, float z, Action<dynamic> set)
	{
		Component u = null;
		Host.Build(() =>
		{
			var g = new GameObject(t.Name);
			g.transform.position = new Vector3(x, 0, z);
			g.AddComponent<Animation>();
			u = g.AddComponent(t);
			set(u);
			if (s == null)
				return;
			dynamic f = g.AddComponent(s);
			f.bullet = Host.Prefab(t.Name).AddComponent<Rigidbody>();
			f.Muzzle = Host.Prefab("flash");
			f.point = g;
		});
		return u;
	}

	// A soldier walking the corners of a square of side 20 beyond (x, z), away from the player.
	static Component Soldier(Type t, Type s, float x, float z, score sc)
	{
		return Unit(t, s, x, z, u =>
		{
			u.point1 = Point(x, z + 20);
			u.point2 = Point(x + 20, z + 20);
			u.point3 = Point(x + 20, z);
			u.scorer = sc.gameObject;
		});
	}

	// A vehicle that drops a "boom" when it explodes.
	static Component Vehicle(Type t, Type s, float x, float z)
	{
		return Unit(t, s, x, z, u =>
		{
			u.bullet = Host.Prefab("boom");
			u.Muzzle = Host.Prefab("flash");
			u.point = u.point1 = Point(x, z);
		});
	}

	// Waits up to `frames` for a shell named n, then checks that it flies at the player at `speed`.
	void Fired(string n, Component from, float speed, int frames = 0)
	{
		for (int k = 0; k < frames && !GameObject.Find(n + "(Clone)"); k++)
			Host.Step();
		GameObject b = GameObject.Find(n + "(Clone)");
		Assert.True(b, n + " fired");
		b.name = "seen";
		Vector3 aim = (player.transform.position - from.transform.position).normalized * speed;
		Assert.True(Vector3.Distance(aim, b.rigidbody.velocity) < 0.01f, n + " shot " + b.rigidbody.velocity);
	}

	bool Faces(Component u)
	{
		return Vector3.Dot(u.transform.forward, (player.transform.position - u.transform.position).normalized) > 0.999f;
	}

	[Fact]
	public void PatrollingSoldiers_PatrolFireInBandDieOnce()
	{
		score sc = Begin();
		Type[] men = { typeof(FlameBehaviour1), typeof(flamebehaviour2), typeof(flamebehaviour3), typeof(flamebehaviour4), typeof(JComandoBehavior), typeof(JComandoBehavior4) };
		Type[] guns = { typeof(FLAMESHOOT1), typeof(flameshoot2), typeof(flameshoot3), typeof(flameshoot4), typeof(JComandoShoot), null };
		var units = new Component[6];
		for (int i = 0; i < 6; i++)
			units[i] = Soldier(men[i], guns[i], 3 * i, 100, sc);
		TowerControl tower = Add<TowerControl>("Tower", t =>
		{
			t.transform.position = new Vector3(30, 0, 30);
			t.gameObject.AddComponent<Animation>();
			marine11 m = t.gameObject.AddComponent<marine11>();
			m.bullet = Host.Prefab("Tower").AddComponent<Rigidbody>();
			m.Muzzle = Host.Prefab("flash");
			m.point1 = t.gameObject;
		});
		aj walker = Add<aj>("aj", a =>
		{
			a.transform.position = new Vector3(-50, 0, 0);
			a.point = Point(-50, 6);
			a.point1 = Point(-50, -6);
			a.game = player;
		});
		GameObject p1 = Point(-100, 30), p2 = Point(-100, -30);
		p1.tag = "point1";
		p2.tag = "point2";
		Enemypatrol patrol = Add<Enemypatrol>("patrol", e => e.transform.position = new Vector3(-100, 0, 0));
		float lo = 0, hi = 0;
		void Run(int n)
		{
			for (int k = 0; k < n; k++)
			{
				Host.Step();
				lo = Math.Min(lo, walker.transform.position.z);
				hi = Math.Max(hi, walker.transform.position.z);
			}
		}

		Run(50);
		// Over 90 (70, 80) away they walk toward point 1 at 3 a second, facing it.
		foreach (Component u in units)
		{
			Assert.Equal(103f, u.transform.position.z, 2);
			Assert.Equal(1f, u.transform.forward.z, 3);
		}
		Assert.True(Faces(tower));
		// Enemypatrol heads for point 1; entering a point's trigger turns it toward the other.
		Assert.Equal(10f, patrol.transform.position.z, 3);
		Host.Trigger(patrol.gameObject, p1.AddComponent<BoxCollider>());
		Assert.Equal(-1f, patrol.transform.forward.z, 3);
		Assert.Equal(0f, patrol.transform.position.z, 3);
		Host.Trigger(patrol.gameObject, p2.AddComponent<BoxCollider>());
		Assert.Equal(1f, patrol.transform.forward.z, 3);

		// About 50 away: they stop, face the player, and the shooters fire in the 40..60 band (48).
		player.transform.position = new Vector3(6, 0, 53);
		Run(205);
		foreach (Component u in units)
		{
			Assert.Equal(103f, u.transform.position.z, 2);
			Assert.True(Faces(u), u.name);
		}
		for (int i = 0; i < 5; i++)
			Fired(men[i].Name, units[i], 48);
		Fired("Tower", tower, 13);

		foreach (Component u in units)
			u.gameObject.SendMessage("HitByBullet");
		Run(50);
		foreach (Component u in units)
			Assert.True(u.animation.IsPlaying("MFT_Daying_on_belt") || u.animation.IsPlaying("Daying_on_belt"), u.name);
		Assert.Equal(600, sc.GameScore);
		Assert.Equal(6, sc.count);
		Run(55);
		foreach (Component u in units)
			Assert.True(u == null, u.name);
		Assert.Equal(600, sc.GameScore);
		Assert.Equal(6, sc.count);
		// aj turned within 5 of each of its points (6 either side of its start), back and forth.
		Assert.InRange(hi, 0.99f, 1.05f);
		Assert.InRange(lo, -1.05f, -0.99f);
	}

	[Fact]
	public void PatrollingSoldiers_ShotSpeedFollowsRangeBand()
	{
		score sc = Begin();
		Component man = Soldier(typeof(FlameBehaviour1), typeof(FLAMESHOOT1), 0, 0, sc);
		// Each band's edge: (70, 90] 75, (60, 70] 55, [40, 60] 48, (25, 40) 25, (0, 25] 10.
		float[,] bands = { { 90, 75 }, { 70, 55 }, { 60, 48 }, { 40, 48 }, { 39, 25 }, { 25, 10 } };
		for (int i = 0; i < bands.GetLength(0); i++)
		{
			player.transform.position = new Vector3(0, 0, -bands[i, 0]);
			Fired("FlameBehaviour1", man, bands[i, 1], 150);
		}
		// Past 90 he walks on and nothing fires.
		player.transform.position = new Vector3(0, 0, -91);
		Host.Step(150);
		Assert.False(GameObject.Find("FlameBehaviour1(Clone)"));
		Assert.True(man.transform.position.z > 1);
	}

	[Fact]
	public void PatrollingSoldiers_EachShooterUsesItsOwnSoldier()
	{
		score sc = Begin();
		Type[] men = { typeof(FlameBehaviour1), typeof(flamebehaviour2), typeof(flamebehaviour3), typeof(flamebehaviour4), typeof(JComandoBehavior) };
		Type[] guns = { typeof(FLAMESHOOT1), typeof(flameshoot2), typeof(flameshoot3), typeof(flameshoot4), typeof(JComandoShoot) };
		var near = new Component[5];
		// One soldier of each kind 50 away, one 200 away; each shooter comes first on its object.
		for (int i = 0; i < 10; i++)
		{
			Type man = men[i % 5], gun = guns[i % 5];
			float x = 3 * i, z = i < 5 ? 50 : 200;
			Component g = Unit(gun, null, x, z, f =>
			{
				f.bullet = Host.Prefab(gun.Name).AddComponent<Rigidbody>();
				f.Muzzle = Host.Prefab("flash");
				f.point = f.gameObject;
				dynamic u = f.gameObject.AddComponent(man);
				u.point1 = Point(x, z + 20);
				u.point2 = Point(x + 20, z + 20);
				u.point3 = Point(x + 20, z);
				u.scorer = sc.gameObject;
			});
			if (i < 5)
				near[i] = g;
		}
		for (int i = 0; i < 5; i++)
		{
			Fired(guns[i].Name, near[i], 48, 250);
			Assert.False(GameObject.Find(guns[i].Name + "(Clone)"));
		}
	}

	[Fact]
	public void PatrollingSoldiers_WalkPointsOneTwoThreeInTurn()
	{
		score sc = Begin();
		player.transform.position = new Vector3(0, 0, -500);
		dynamic man = Soldier(typeof(JComandoBehavior4), null, 0, 0, sc);
		string seen = "";
		for (int k = 0; k < 1000; k++)
		{
			Host.Step();
			string p = "" + man.movepoint;
			if (!seen.EndsWith(p))
				seen += p;
		}
		Assert.StartsWith("12312", seen);
	}

	[Fact]
	public void EnemyVehicles_FaceFireExplodeScoreOnceAndLoop()
	{
		score sc = Begin();
		Type[] kinds = { typeof(carControl2), typeof(carcontrol4), typeof(carcontrol5), typeof(tanklevel8), typeof(Level2TankBehaviour), typeof(Level2TankBehaviour2) };
		Type[] guns = { typeof(TankConntrol2), typeof(carshoot4), typeof(carshoot5), typeof(tankshootlevel8), null, null };
		// Each within its vehicle's range (150, 50, 50, 60, 50, 60); the distance picks the band.
		float[,] at = { { 65, 0 }, { 0, 45 }, { -30, 0 }, { 0, -20 }, { 30, 30 }, { -40, 40 } };
		float[] band = { 55, 48, 25, 25 };
		var units = new Component[6];
		for (int i = 0; i < 6; i++)
			units[i] = Vehicle(kinds[i], guns[i], at[i, 0], at[i, 1]);
		carmovement car = Add<carmovement>("car", c =>
		{
			c.transform.position = new Vector3(200, 0, 0);
			c.point1 = Point(200, 10);
			c.point2 = Point(210, 10);
			c.point3 = Point(210, 0);
			c.point4 = c.point5 = Point(205, -5);
		});
		levelseletion sel = Add<levelseletion>("sel", l =>
		{
			l.gameObject.AddComponent<Animation>();
			l.transform.position = new Vector3(300, 0, 0);
			for (int j = 0; j < 7; j++)
				typeof(levelseletion).GetField("point" + (j + 1)).SetValue(l, Point(300 + 14 * (float)Math.Sin(j * 0.8976), 14 * (float)Math.Cos(j * 0.8976)));
		});
		string a = "", b = "";
		void Run(int n)
		{
			for (int k = 0; k < n; k++)
			{
				Host.Step();
				if (!a.EndsWith("" + car.movepoint))
					a += car.movepoint;
				if (!b.EndsWith("" + sel.movepoint))
					b += sel.movepoint;
			}
		}

		// While the vehicle fires, its shooter counts the 3 s timer down once a frame, so the first
		// shells leave at 3 s: TankConntrol2 by carControl2's state.
		Run(145);
		for (int i = 0; i < 4; i++)
			Assert.False(GameObject.Find(kinds[i].Name + "(Clone)"), kinds[i].Name);
		Run(10);
		for (int i = 0; i < 4; i++)
			Fired(kinds[i].Name, units[i], band[i]);
		foreach (Component u in units)
			Assert.True(Faces(u), u.name);
		Assert.True(Level2TankBehaviour.isfiring1 && Level2TankBehaviour2.isfiring1);

		for (int i = 0; i < 6; i++)
			for (int k = 0; k < (i < 3 ? 10 : 15); k++)
				units[i].gameObject.SendMessage("HitByBullet");
		Run(50);
		Assert.True(GameObject.Find("boom(Clone)"));
		foreach (Component u in units)
			Assert.True(u, u.name);
		Assert.Equal(600, sc.GameScore);
		Run(55);
		foreach (Component u in units)
			Assert.True(u == null, u.name);
		Assert.Equal(600, sc.GameScore);
		Assert.Equal(6, sc.count);
		// One explosion each over the 2 s delay, and no shell from the dying vehicles.
		int booms = 0;
		for (GameObject g; g = GameObject.Find("boom(Clone)"); booms++)
			g.name = "counted";
		Assert.Equal(6, booms);
		for (int i = 0; i < 4; i++)
			Assert.False(GameObject.Find(kinds[i].Name + "(Clone)"), kinds[i].Name);

		Run(300);
		Assert.StartsWith("12341", a);
		Assert.StartsWith("12345671", b);
	}

	[Fact]
	public void EnemyVehicles_CarsTakeTenHitsTanksFifteen()
	{
		score sc = Begin();
		Component car = Vehicle(typeof(carcontrol4), typeof(carshoot4), 0, 65);
		Component tank = Vehicle(typeof(Level2TankBehaviour), null, 100, 0);
		// Out of range (50) nothing fires, past the shooter's 3 s, though 65 is in its 60..70 band.
		Host.Step(175);
		Assert.False(carcontrol4.isfiring1 || Level2TankBehaviour.isfiring1);
		Assert.False(GameObject.Find("carcontrol4(Clone)"));
		// Once hit they fire back from any distance; one hit short of the count they stand.
		for (int k = 0; k < 9; k++)
			car.gameObject.SendMessage("HitByBullet");
		for (int k = 0; k < 14; k++)
			tank.gameObject.SendMessage("HitByBullet");
		Host.Step(150);
		Assert.True(carcontrol4.isfiring1 && Level2TankBehaviour.isfiring1);
		Assert.True(car && tank);
		Assert.False(GameObject.Find("boom(Clone)"));
		Assert.Equal(0, sc.GameScore);
		car.gameObject.SendMessage("HitByBullet");
		tank.gameObject.SendMessage("HitByBullet");
		Host.Step(110);
		Assert.True(car == null && tank == null);
		Assert.Equal(200, sc.GameScore);
		Assert.Equal(2, sc.count);
	}
}
