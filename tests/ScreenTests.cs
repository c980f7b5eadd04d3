/*
 * Tests the menu and in-mission screens: world and level select, the gun showcase, mission briefs,
 * and the two pause scripts PauseGame and PauseG. Screens are laid out with Button rectangles and
 * driven by Tap. Results are read from Application.loadedLevel, Time.timeScale, drawn texts and
 * textures, and the enabled state of the five HUD scripts. The constructor clears the static flags
 * of GameOver, LevelComplete, InExitGameGUI and guncamera, since they persist across tests and
 * change what the screens draw.
 */
using System;
using System.Linq;
using UnityEngine;
using Xunit;

public class ScreenTests : SceneTest
{
	public ScreenTests() { GameOver.isOver = LevelComplete.isComplete = InExitGameGUI.isQuit = guncamera.gun1 = guncamera.gun2 = guncamera.gun3 = false; }

	/// <summary>
	/// One character per object, 1 when it is active in the hierarchy; for objects on, off, on it
	/// returns "101".
	/// </summary>
	static string ActiveFlags(params GameObject[] g) { return string.Concat(g.Select(o => o.activeInHierarchy ? "1" : "0")); }
	static Texture2D Lock(string n) { return new Texture2D(1, 1) { name = n }; }
	/// <summary>
	/// Joins the names of Host.Textures with commas, so "" means no lock texture was drawn.
	/// </summary>
	static string Locks() { return string.Join(",", Host.Textures.Select(t => t.name)); }

	// World select: 0..18 by number, then the named scenes the level buttons load.
	static void Scenes()
	{
		string[] names = { "GunLevelSeletion", "Level2", "Level3", "Level4" };
		// Indices 0..18 are named s0..s18, and 19..22 take the four names in order; for example,
		// index 20 is Level2.
		for (int i = 0; i < 23; i++) Host.Scene(i, i < 19 ? "s" + i : names[i - 19], () => { });
	}
	/// <summary>
	/// The four worlds are buttons 0-3, the menu is 4 and levels 1-4 are 5-8. The lock textures are
	/// named 2, 3 and 4 after the levels they cover.
	/// </summary>
	static void Worlds(levels s) { s.jungleR = Button(0); s.desertR = Button(1); s.snowR = Button(2); s.waterR = Button(3); s.menuR = Button(4); s.level1 = Button(5); s.level2 = Button(6); s.level3 = Button(7); s.level4 = Button(8); s.leveltex2 = Lock("2"); s.leveltex3 = Lock("3"); s.leveltex4 = Lock("4"); }
	static void Desert(desertlevel s) { s.backR = Button(0); s.desertR = Button(1); s.level2 = Button(2); s.l3 = Button(3); s.leveltex2 = Lock("5"); s.leveltex3 = Lock("6"); }
	static void Water(waterlevel s) { s.backR = Button(0); s.waterR = Button(1); s.level2 = Button(2); s.level3 = Button(3); s.leveltex2 = Lock("11"); s.leveltex3 = Lock("12"); }
	// Opens the screen on an empty scene 1, clicks button i; the level then loaded (1: none).
	static int[] Press<T>(Action<T> set, params int[] buttons) where T : Component
	{
		// Scene 1 is reloaded before every tap so one button's effect cannot carry into the next.
		return buttons.Select(i => { Host.Load(1); Add("Screen", set); Tap(i); return Application.loadedLevel; }).ToArray();
	}

	[Fact]
	public void WorldSelect_WorldsBackAndLevelsByKey()
	{
		Scenes();
		// The worlds load 15-18, the menu loads 0 and level 1 loads index 19 (GunLevelSeletion).
		// Levels 2-4 stay put while locked and draw locks 2, 3 and 4.
		Assert.Equal(new[] { 15, 16, 17, 18, 0, 19, 1, 1, 1 }, Press<levels>(Worlds, 0, 1, 2, 3, 4, 5, 6, 7, 8));
		Assert.Equal("2,3,4", Locks());
		// The desert and water back buttons load 14, and their world buttons load 4 and 10. Both
		// of their level buttons stay locked.
		Assert.Equal(new[] { 14, 4, 1, 1 }, Press<desertlevel>(Desert, 0, 1, 2, 3));
		Assert.Equal("5,6", Locks());
		Assert.Equal(new[] { 14, 10, 1, 1 }, Press<waterlevel>(Water, 0, 1, 2, 3));
		Assert.Equal("11,12", Locks());
		// Once these l<n> keys are stored, every level button opens. World buttons 6-8 load 20-22
		// (Level2..Level4), the desert and water level buttons load 20 and 21, and no lock is
		// drawn.
		foreach (int n in new[] { 1, 2, 3, 4, 5, 10, 11 }) PlayerPrefs.SetInt("l" + n, n);
		Assert.Equal(new[] { 20, 21, 22 }, Press<levels>(Worlds, 6, 7, 8));
		Assert.Equal(new[] { 20, 21 }, Press<desertlevel>(Desert, 2, 3));
		Assert.Equal(new[] { 20, 21 }, Press<waterlevel>(Water, 2, 3));
		Assert.Equal("", Locks());
	}

	// Gun showcase: the four models, gundisable's three, the orbiting camera and the menu's back button.
	static GameObject[] Showcase()
	{
		GameObject[] m = null;
		Host.Scene(0, "MainMenu", () => { });
		Host.Scene(14, "Worlds", () => { });
		Host.Scene(15, "GunLevelSeletion", () =>
		{
			// Indices 0-3 are the gun models and 4-6 are gundisable's objects. Index 7 is the gun,
			// 8 is the camera with guncamera and 9 is the camera orbiting the gun.
			m = new[] { "pistol_model", "M4_model", "shotgun_model", "M4A1 Sopmod", "a", "b", "c", "Gun", "Main Camera", "Showcase" }.Select(n => new GameObject(n)).ToArray();
			m[8].transform.position = new Vector3(10, 0, 0);
			m[9].transform.position = new Vector3(0, 0, 5);
			var g = m[8].AddComponent<guncamera>();
			g.gun = m[7].transform; g.counter = Button(0); g.counter1 = Button(1); g.play = Button(2); g.back = Button(3);
			var d = m[7].AddComponent<gundisable>();
			d.dunone = m[4]; d.duntwo = m[5]; d.dunthree = m[6];
			m[9].AddComponent<showcasecam>().rotationPoint = m[7].transform;
			new GameObject("Menu").AddComponent<gunguiselection>().back = Button(4);
		});
		Host.Load(15);
		return m;
	}

	[Fact]
	public void GunShowcase_ArrowsCycleModelsAndOrbit()
	{
		GameObject[] m = Showcase();
		// After 45 steps of 0.1 s the pistol and object a are shown and gun1 is raised. The camera
		// has moved from (10,0,0) to (0,0,-10) and the orbit camera from (0,0,5) to (5,0,0).
		Host.Step(45, 0.1f);
		Assert.Equal("1000100", ActiveFlags(m.Take(7).ToArray()));
		Assert.True(guncamera.gun1);
		Assert.True(Vector3.Distance(new Vector3(0, 0, -10), m[8].transform.position) < 0.01f);
		Assert.True(Vector3.Distance(new Vector3(5, 0, 0), m[9].transform.position) < 0.01f);
		// Each tap on button 0 shows the next model: M4, shotgun, Sopmod, then back to pistol. The
		// gundisable object follows as b, c, b, a. Button 1 steps back one, here from pistol to
		// Sopmod.
		string[] next = { "0100010", "0010001", "0001010", "1000100" };
		for (int i = 0; i < 4; i++)
		{
			Tap(0); Host.Step(2);
			Assert.Equal(next[i], ActiveFlags(m.Take(7).ToArray()));
		}
		Tap(1); Host.Step(2);
		Assert.Equal("0001010", ActiveFlags(m.Take(7).ToArray()));
		// Each press runs on a fresh showcase: play (2) loads index 14, while back (3) and the
		// menu's back (4) load 0.
		foreach (int b in new[] { 2, 3, 4 })
		{
			Showcase();
			Tap(b);
			Assert.Equal(b == 2 ? 14 : 0, Application.loadedLevel);
		}
	}

	[Fact]
	public void GunDisable_ShowsTheFirstRaisedFlag()
	{
		GameObject[] m = { new GameObject("a"), new GameObject("b"), new GameObject("c") };
		Add<gundisable>("Hand", d => { d.dunone = m[0]; d.duntwo = m[1]; d.dunthree = m[2]; });
		// With no flag raised all three stay hidden. When several flags are raised, gun1 wins over
		// gun2 and gun2 wins over gun3.
		Host.Step();
		Assert.Equal("000", ActiveFlags(m));
		string[] seen = { "001", "010", "100" };
		for (int i = 0; i < 3; i++)
		{
			guncamera.gun3 = true; guncamera.gun2 = i > 0; guncamera.gun1 = i > 1;
			Host.Step();
			Assert.Equal(seen[i], ActiveFlags(m));
		}
	}

	// Brief and pause: a mission scene "levelsN" with the HUD objects, then `extra`.
	static readonly string[] HudNames = { "Pause & Quit", "Health", "CF-FPP", "Score", "Time" };
	/// <summary>
	/// One digit per name in HudNames order, read from the first MonoBehaviour on each object;
	/// "10000" means only Pause &amp; Quit is enabled.
	/// </summary>
	static string Hud() { return string.Concat(HudNames.Select(n => GameObject.Find(n).GetComponent<MonoBehaviour>().enabled ? "1" : "0")); }
	static void Level(int n, Action extra = null)
	{
		Host.Scene(n, "levels" + n, () =>
		{
			var p = new GameObject("Pause & Quit").AddComponent<PauseGame>();
			// Pause buttons 0-5 are pause, resume, restart, menu, yes and no.
			p.pause = Button(0); p.resume = Button(1); p.restart = Button(2); p.menu = Button(3); p.yestext = Button(4); p.notext = Button(5);
			new GameObject("Health").AddComponent<health>();
			new GameObject("CF-FPP").AddComponent<TouchController>();
			new GameObject("Score").AddComponent<score>();
			new GameObject("Time").AddComponent<time>();
			if (extra != null) extra();
		});
		Host.Load(n);
	}
	static void Brief(int k)
	{
		Level(k, () =>
		{
			var b = new GameObject("Brief");
			if (k == 1) b.AddComponent<leveldescription>().okay = Button(6);
			else if (k == 2) b.AddComponent<leveldescription2>().okay = Button(6);
			else b.AddComponent<leveldescription3>().okay = Button(6);
		});
	}
	static readonly string[] Briefs = { "4 enemies", "9 enemies", "7 Enemies ship" };
	/// <summary>
	/// Brief k counts as shown while any drawn text contains Briefs[k - 1].
	/// </summary>
	static bool Shown(int k) { return Host.Texts.Any(t => t.Contains(Briefs[k - 1])); }

	[Fact]
	public void MissionBrief_HidesHudUntilOk()
	{
		for (int k = 1; k <= 3; k++)
		{
			// 2 and 3 are reached by score's Next, which leaves time stopped.
			Brief(k);
			// Whatever timeScale the brief starts from, while it shows the HUD is off and time is
			// 0. OK (button 6) hides it, resumes time and turns all five HUD scripts back on.
			Time.timeScale = k == 1 ? 1f : 0f;
			Host.Step(3);
			Assert.True(Shown(k));
			Assert.Equal("00000", Hud());
			Assert.Equal(0f, Time.timeScale);
			Tap(6); Host.Step();
			Assert.False(Shown(k));
			Assert.Equal(1f, Time.timeScale);
			Assert.Equal("11111", Hud());
		}
	}

	[Fact]
	public void MissionBrief_TimerCloses2At40And3At30()
	{
		for (int k = 2; k <= 3; k++)
		{
			Brief(k);
			// Brief 2 still shows after 39 s and is gone by 41 s; brief 3 still shows after 29 s
			// and is gone by 31 s.
			Host.Step(k == 2 ? 39 : 29, 1f);
			Assert.True(Shown(k));
			Host.Step(2, 1f);
			Assert.False(Shown(k));
			Assert.Equal("11111", Hud());
		}
	}

	[Fact]
	public void PauseGame_PauseResumeAndRestartEachLevel()
	{
		// In every one of levels 1-12, pausing leaves only PauseGame enabled with time at 0; level
		// 1 also checks resume. Restart reloads the same index, destroys the old Score object and
		// sets time back to 1.
		for (int n = 1; n <= 12; n++)
		{
			Level(n);
			Host.Step();
			Tap(0);
			Assert.Equal(0f, Time.timeScale);
			Assert.Equal("10000", Hud());
			if (n == 1)
			{
				Tap(1);
				Assert.Equal(1f, Time.timeScale);
				Assert.Equal("11111", Hud());
				Tap(0);
			}
			GameObject old = GameObject.Find("Score");
			Tap(2);
			// Unity converts a destroyed object to false, so this checks the old Score object is
			// gone.
			Assert.False(old);
			Assert.Equal(n, Application.loadedLevel);
			Assert.Equal(1f, Time.timeScale);
		}
	}

	[Fact]
	public void PauseGame_EscapeAsksToQuit()
	{
		Level(3);
		Host.Step();
		foreach (int answer in new[] { 5, 4 })
		{
			Host.Press(KeyCode.Escape);
			Host.Step();
			Assert.Equal(0f, Time.timeScale);
			Assert.Equal("10000", Hud());
			Tap(answer);
		}
		Assert.Equal(1, Host.Quits);
		// The no button still resumes the game afterwards. After pausing again, menu (3) loads the
		// scene named MainMenu with time running.
		Tap(5);
		Assert.Equal(1f, Time.timeScale);
		Assert.Equal("11111", Hud());
		Host.Scene(0, "MainMenu", () => { });
		Tap(0); Tap(3);
		Assert.Equal("MainMenu", Application.loadedLevelName);
		Assert.Equal(1f, Time.timeScale);
	}

	// PauseG in the mission scene named k ("1".."5").
	static GameObject Mission(int k)
	{
		GameObject cf = null;
		Host.Scene(0, "MainMenu", () => { });
		// The scene is named after the bare number, "1".."5".
		Host.Scene(k, "" + k, () =>
		{
			cf = new GameObject("CF-FPP");
			cf.AddComponent<TouchController>();
			var p = new GameObject("Pause").AddComponent<PauseG>();
			p.pause_btnR = Button(0); p.resumeR = Button(1); p.restartR = Button(2); p.MainMenuR = Button(3);
		});
		Host.Load(k);
		Host.Step();
		return cf;
	}

	[Fact]
	public void PauseG_PauseResumeRestartExit()
	{
		GameObject cf = Mission(2);
		Tap(0); Host.Step();
		Assert.Equal(0f, Time.timeScale);
		// Pausing deactivates the whole CF-FPP object, not just its script, and draws Paused.
		Assert.False(cf.activeInHierarchy);
		Assert.Contains("Paused", Host.Texts);
		Tap(1);
		Assert.True(cf.activeInHierarchy);
		Assert.Equal(1f, Time.timeScale);
		// Restart (2) reloads mission 2 and menu (3) loads 0. Both destroy the old CF-FPP and
		// resume time, so cf is looked up again in the new scene.
		foreach (int b in new[] { 2, 3 })
		{
			Tap(0); Host.Step();
			Tap(b);
			Assert.False(cf);
			Assert.Equal(b == 2 ? 2 : 0, Application.loadedLevel);
			Assert.Equal(1f, Time.timeScale);
			cf = GameObject.Find("CF-FPP");
		}
	}

	[Fact]
	public void PauseG_BriefByMissionAndNoPauseOnceOver()
	{
		string[] brief = { "first mission", "Second mission", "third mission", "most difficult", "last mission" };
		for (int k = 1; k <= 5; k++)
		{
			Mission(k);
			Tap(0); Host.Step();
			// The paused screen shows exactly one text starting with "Mission: ", numbered 0k and
			// containing that mission's own wording.
			string shown = Host.Texts.Single(t => t.StartsWith("Mission: "));
			Assert.StartsWith("Mission: 0" + k + " Objective", shown);
			Assert.Contains(brief[k - 1], shown);
		}
		// With game over, complete or quit flagged, the pause button does nothing: time keeps
		// running and Paused is not drawn.
		for (int i = 0; i < 3; i++)
		{
			Time.timeScale = 1f;
			GameOver.isOver = i == 0; LevelComplete.isComplete = i == 1; InExitGameGUI.isQuit = i == 2;
			Mission(1);
			Tap(0); Host.Step();
			Assert.Equal(1f, Time.timeScale);
			Assert.DoesNotContain("Paused", Host.Texts);
		}
	}
}
