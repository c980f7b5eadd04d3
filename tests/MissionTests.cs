/*
 * Drives the mission-scene scripts through the engine host. Each test builds scenes with
 * Host.Scene, loads one, steps frames and taps buttons laid out by Button, then checks saved
 * PlayerPrefs, Time.timeScale, the loaded level, drawn texts and ad request counts. Hud builds the
 * shared HUD objects and stores their interstitial in the static ad field, which end2 and the
 * later assertions read, so Hud must run inside the scene build before ad is used. Static flags
 * such as end2.isOver and watercollision.inwater outlive scenes, so they are cleared by hand
 * before scenes that read them.
 */
using UnityEngine;
using Xunit;

// The mission HUD and completion, mission complete, game over, player health, ads.
public class MissionTests : SceneTest
{
	/// <summary>
	/// Set again by each Hud call, so it holds the interstitial of the scene built most recently.
	/// It is static because Hud is a static method passed in as a build callback.
	/// </summary>
	static AdmobVNTIS_Interstitial ad;

	/// <summary>
	/// Looks up by object name, so a name that matches no object ends in a NullReferenceException;
	/// names must match those created in Hud or Player.
	/// </summary>
	static T Get<T>(string name) where T : class { return GameObject.Find(name).GetComponent<T>(); }
	/// <summary>
	/// True if any one of the four HUD scripts is still enabled. The score script is left out here
	/// and is checked separately where a test needs it.
	/// </summary>
	static bool HudOn() { return Get<time>("Time").enabled || Get<health>("Health").enabled || Get<TouchController>("CF-FPP").enabled || Get<PauseGame>("Pause & Quit").enabled; }

	// The HUD of a mission scene: pause, health bar, touch controls, clock and score (Next is button 0).
	static void Hud()
	{
		// Created first so the score built below can link to its object.
		ad = new GameObject("Interstitial").AddComponent<AdmobVNTIS_Interstitial>();
		new GameObject("Pause & Quit").AddComponent<PauseGame>();
		new GameObject("Health").AddComponent<health>();
		new GameObject("CF-FPP").AddComponent<TouchController>();
		new GameObject("Time").AddComponent<time>();
		// The score gets the interstitial plus the rectangles for Next (button 0) and main menu
		// (button 1), which the completion test taps.
		score s = new GameObject("Score").AddComponent<score>();
		s.interstitial = ad.gameObject;
		s.next = Button(0); s.maintext = Button(1);
	}

	/// <summary>
	/// Registers MainMenu as scene 0 and then the given scene, loads it and runs one frame, so the
	/// built scripts have had a frame before the test continues.
	/// </summary>
	static void Level(int index, string name, System.Action build)
	{
		Host.Scene(0, "MainMenu", () => { });
		Host.Scene(index, name, build);
		Host.Load(index);
		Host.Step();
	}

	[Fact]
	public void MissionHud_CompletesLevelAfterThresholdAndWait()
	{
		// Scene 2 is registered only as the target of Next from level 1.
		Host.Scene(2, "levels2", () => { });
		Level(1, "levels1", Hud);
		ScoreManager manager = Add<ScoreManager>("ScoreManager");
		// These are the texts from the first frame: the score starts at 0 and the target counter
		// reads 0 of 7.
		Assert.Contains("Score:0", Host.Texts);
		Assert.Contains("Targets  0/7", Host.Texts);
		score s = Get<score>("Score");
		// At 700 the level completes in two stages. After 3.7 s the manager already holds the high
		// score and PauseGame is off, but l1 is still 0 and no ad is requested. The further 0.2 s
		// crosses the wait: l1 becomes 1, time stops, the HUD turns off and the interstitial is
		// asked.
		s.GameScore = 700;
		Host.Step(1, 3.7f);
		Assert.Equal(700, manager.highScore);
		Assert.False(Get<PauseGame>("Pause & Quit").enabled);
		Assert.Equal(0, PlayerPrefs.GetInt("l1"));
		Assert.Equal(0, ad.requests);
		Host.Step(1, 0.2f);
		Assert.Equal(1, PlayerPrefs.GetInt("l1"));
		Assert.Equal(0f, Time.timeScale);
		Assert.False(HudOn());
		Assert.Contains("Your score is : 700", Host.Texts);
		Assert.True(ad.requests > 0);
		// Next (button 0) loads scene 2, the level after 1.
		Tap(0);
		Assert.Equal(2, Application.loadedLevel);
		// timeScale was 0 after completion, so it is set back to 1 before level 3 is stepped.
		Time.timeScale = 1f;
		Level(3, "levels3", Hud);
		// In level 3 a score of 1700 stores 3 in l3, while level 1's 700 stored 1. Button 1 then
		// returns to the main menu with time running.
		Get<score>("Score").GameScore = 1700;
		Host.Step(1, 4f);
		Assert.Equal(3, PlayerPrefs.GetInt("l3"));
		Tap(1);
		Assert.Equal(0, Application.loadedLevel);
		Assert.Equal(1f, Time.timeScale);
	}

	[Fact]
	public void MissionHud_ClockRunsOutToGameOver()
	{
		// The flag is static and would carry over from an earlier test.
		end2.isOver = false;
		Level(2, "levels2", Hud);
		// After a 100 s step the clock reads 120. A further 121 s step still leaves the game
		// running, and only the frame after that sets end2.isOver.
		Host.Step(1, 100f);
		Assert.Contains("Time: 120", Host.Texts);
		Host.Step(1, 121f);
		Assert.False(end2.isOver);
		Host.Step();
		Assert.True(end2.isOver);
	}

	/// <summary>
	/// Builds LevelComplete with restart, main menu and next at buttons 0, 1 and 2. It then raises
	/// the static isComplete flag and steps three frames so the screen is drawn. The component is
	/// returned so a test can check it is destroyed after a reload.
	/// </summary>
	static LevelComplete Complete(int index, string name)
	{
		LevelComplete c = null;
		Level(index, name, () =>
		{
			c = new GameObject("Complete").AddComponent<LevelComplete>();
			c.restartR = Button(0); c.MainMenuR = Button(1); c.NextR = Button(2);
		});
		// Raised only after the load, so the completion screen appears on the frames that follow.
		LevelComplete.isComplete = true;
		Host.Step(3);
		return c;
	}

	[Fact]
	public void MissionComplete_UnlocksNextMissionOnce()
	{
		// Scene 1 is mission select, with Start Mission at button 1 and mission 2 at button 3. The
		// lock2 texture shows whether mission 2 is still drawn locked.
		Host.Scene(1, "MissionSelect", () =>
		{
			var go = new GameObject("MissionSelect");
			go.AddComponent<AudioSource>();
			MissionSelection4 m = go.AddComponent<MissionSelection4>();
			m.startR = Button(1); m.no2R = Button(3);
			m.lock2Text = new Texture2D(1, 1) { name = "lock2" };
		});
		// Index 3, named "2", is where Next from mission "1" (index 2) leads.
		Host.Scene(3, "2", () => { });
		// From 500 experience, completing mission "1" adds 1000 (500 → 1500) and stores L2 = 1.
		PlayerPrefs.SetInt("TotalExperience", 500);
		Complete(2, "1");
		Assert.Equal(0f, Time.timeScale);
		Assert.Equal(1, PlayerPrefs.GetInt("L2"));
		Assert.Equal(1500, PlayerPrefs.GetInt("TotalExperience"));
		Assert.Contains("Next Mission: 02", Host.Texts);
		// Next loads index 3, records LevelUnlocked = 3 and resumes time.
		Tap(2);
		Assert.Equal(3, Application.loadedLevel);
		Assert.Equal(3, PlayerPrefs.GetInt("LevelUnlocked"));
		Assert.Equal(1f, Time.timeScale);
		// Back in mission select, mission 2 is open and Start Mission loads it.
		Host.Load(1);
		// Tapping mission 2 draws no lock2 texture, and Start Mission then loads index 3.
		Tap(3);
		Assert.DoesNotContain(Host.Textures, t => t != null && t.name == "lock2");
		Tap(1);
		Assert.Equal(3, Application.loadedLevel);
	}

	[Fact]
	public void MissionComplete_LastMissionGives2000NoNextStartAgainAndExit()
	{
		// Index 6 (mission "5") is the last one: completing it leaves 2000 experience and draws no
		// Start Mission text.
		LevelComplete c = Complete(6, "5");
		Assert.Equal(2000, PlayerPrefs.GetInt("TotalExperience"));
		Assert.DoesNotContain("Start Mission", Host.Texts);
		// Restart reloads index 6 and destroys the old LevelComplete, so c compares equal to null,
		// and time runs again.
		Tap(0);
		Assert.Equal(6, Application.loadedLevel);
		Assert.True(c == null);
		Assert.Equal(1f, Time.timeScale);
		Host.Step();
		// The flag is raised again after a frame so the main menu button (1) is drawn and can be
		// tapped.
		LevelComplete.isComplete = true;
		Tap(1);
		Assert.Equal(0, Application.loadedLevel);
		Assert.Equal(1f, Time.timeScale);
		// Mission "4" (index 5) offers the last one.
		Host.Scene(6, "5", () => { });
		// Completing mission "4" at index 5 offers Next Mission 05, which loads index 6.
		Complete(5, "4");
		Assert.Contains("Next Mission: 05", Host.Texts);
		Tap(2);
		Assert.Equal(6, Application.loadedLevel);
	}

	[Fact]
	public void GameOver_StopsTimeRestartsAndExits()
	{
		Level(1, "levels1", () =>
		{
			GameOver g = new GameObject("GameOver").AddComponent<GameOver>();
			g.restartR = Button(1); g.MainMenuR = Button(2);
		});
		// Raising the static flag draws Game Over and stops time on the next frame.
		GameOver.isOver = true;
		Host.Step();
		Assert.Equal(0f, Time.timeScale);
		Assert.Contains("Game Over", Host.Texts);
		GameObject old = GameObject.Find("GameOver");
		// Restart reloads level 1, destroys the old GameOver object and resumes time. One frame
		// later isOver is clear again, so the test raises it before tapping main menu (2).
		Tap(1);
		Assert.True(old == null);
		Assert.Equal(1, Application.loadedLevel);
		Assert.Equal(1f, Time.timeScale);
		Host.Step();
		Assert.False(GameOver.isOver);
		GameOver.isOver = true;
		Tap(2);
		Assert.Equal(0, Application.loadedLevel);
	}

	[Fact]
	public void GameOver_End1DisablesHudAndShowsScore()
	{
		Level(1, "levels1", () =>
		{
			Hud();
			new GameObject("End").AddComponent<end1>().maintext = Button(3);
		});
		// end1 shows the score with a leading space and turns off the HUD and the score script as
		// well.
		Get<score>("Score").GameScore = 300;
		end1.isOver = true;
		Host.Step(2);
		Assert.Equal(0f, Time.timeScale);
		Assert.Contains(" Score: 300", Host.Texts);
		Assert.False(HudOn() || Get<score>("Score").enabled);
		// Its maintext button (3) loads the main menu, resumes time and clears the flag.
		Tap(3);
		Assert.Equal(0, Application.loadedLevel);
		Assert.Equal(1f, Time.timeScale);
		Assert.False(end1.isOver);
	}

	[Fact]
	public void GameOver_End2AsksInterstitialOnce()
	{
		Level(1, "levels1", () =>
		{
			Hud();
			end2 e = new GameObject("End").AddComponent<end2>();
			// end2 is linked to the same interstitial that Hud created, so ad.requests counts its
			// asks.
			e.interstitial = ad.gameObject;
			e.maintext = Button(3);
		});
		end2.isOver = true;
		// Five frames of game over still give exactly one request, so the interstitial is asked
		// once, not once per frame.
		Host.Step(5);
		Assert.Equal(1, ad.requests);
		Assert.False(HudOn() || Get<score>("Score").enabled);
		Assert.Equal(0f, Time.timeScale);
		Tap(3);
		Assert.Equal(0, Application.loadedLevel);
		Assert.Equal(1f, Time.timeScale);
		Assert.False(end2.isOver);
	}

	// The player, the health bar and the alert of a mission scene, plus what the test adds.
	static HealthManager1 Player(int index, System.Action more)
	{
		// Both flags are static and are read by the water and game-over checks, so they are
		// cleared before each player scene.
		watercollision.inwater = false;
		end2.isOver = false;
		Level(index, "levels" + index, () =>
		{
			// The player carries the Player tag. The scene is named "levels" plus the index, and
			// the water test shows that this index decides whether water drains.
			new GameObject("Player") { tag = "Player" }.AddComponent<HealthManager1>();
			new GameObject("Alert");
			new GameObject("Health").AddComponent<health>();
			more();
		});
		return Get<HealthManager1>("Player");
	}

	[Fact]
	public void PlayerHealth_HitsCostPickupHealsZeroEndsGame()
	{
		HealthManager1 p = Player(1, () =>
		{
			new GameObject("Bullet").AddComponent<destoryBullet>();
			new GameObject("Bullet1").AddComponent<destoryBullet1>();
			new GameObject("Pickup").AddComponent<oncollhealth>();
		});
		// The full health bar is 227 wide. A Bullet hit costs 4.9 (227 → 222.1), sets the bar
		// width to match and destroys the bullet.
		Assert.Equal(227f, Get<health>("Health").logoBGR.width);
		Host.Collide(GameObject.Find("Bullet"), p.gameObject);
		Host.Step();
		Assert.Equal(222.1f, p.health, 3);
		Assert.Equal(222.1f, Get<health>("Health").logoBGR.width, 3);
		Assert.Null(GameObject.Find("Bullet"));
		// From 100 health the pickup heals 25, to 125, and is destroyed.
		p.health = 100f;
		GameObject pickup = GameObject.Find("Pickup");
		Host.Collide(pickup, p.gameObject);
		Host.Step();
		Assert.Equal(125f, p.health);
		Assert.True(pickup == null);
		// At 4 health one Bullet1 hit ends the game: end2.isOver is set, time stops and the health
		// bar is turned off.
		p.health = 4f;
		Host.Collide(GameObject.Find("Bullet1"), p.gameObject);
		Host.Step();
		Assert.True(end2.isOver);
		Assert.Equal(0f, Time.timeScale);
		Assert.False(Get<health>("Health").enabled);
	}

	[Fact]
	public void PlayerHealth_BulletsVanishAfterTheirSecondsUnlessTheyHitPlayer()
	{
		HealthManager1 p = Player(1, () =>
		{
			new GameObject("Bullet").AddComponent<destoryBullet>();
			new GameObject("Bullet1").AddComponent<destoryBullet1>();
			new GameObject("Tank").AddComponent<tankbullets>();
			new GameObject("TankHit").AddComponent<tankbullets>();
		});
		// A wall contact leaves Bullet in place. TankHit hitting the player is gone at once and
		// costs the same 4.9 as Bullet.
		Host.Collide(GameObject.Find("Bullet"), new GameObject("Wall"));
		Host.Collide(GameObject.Find("TankHit"), p.gameObject);
		// All of Bullet1, Tank and Bullet are present at 2.9 s. By 3.1 s Bullet1 and Tank are
		// gone, and Bullet goes by 4.1 s, so its lifetime is longer than theirs.
		Host.Step(1, 2.9f);
		Assert.Null(GameObject.Find("TankHit"));
		Assert.Equal(222.1f, p.health, 3);
		Assert.NotNull(GameObject.Find("Bullet"));
		Assert.NotNull(GameObject.Find("Bullet1"));
		Assert.NotNull(GameObject.Find("Tank"));
		Host.Step(1, 0.2f);
		Assert.Null(GameObject.Find("Bullet1"));
		Assert.Null(GameObject.Find("Tank"));
		Assert.NotNull(GameObject.Find("Bullet"));
		Host.Step(1, 1f);
		Assert.Null(GameObject.Find("Bullet"));
	}

	[Fact]
	public void PlayerHealth_WaterDrainsInLevels6To8AndLevels9To11LeaveIt()
	{
		// In level 6, with the player inside the water, health drains over ten frames from 227 to
		// 222.
		HealthManager1 p = Player(6, () => new GameObject("Water").AddComponent<watercollision>());
		Collider c = p.gameObject.AddComponent<BoxCollider>();
		Host.Trigger(GameObject.Find("Water"), c);
		Host.Step(10);
		Assert.Equal(222f, p.health);
		// Level 9 clears inwater even when it was set, and health stays at 227.
		p = Player(9, () => new GameObject("Water").AddComponent<watercollision>());
		watercollision.inwater = true;
		Host.Trigger(GameObject.Find("Water"), p.gameObject.AddComponent<BoxCollider>());
		Host.Step(10);
		Assert.False(watercollision.inwater);
		Assert.Equal(227f, p.health);
	}

	[Fact]
	public void Ads_StartAsksBannerAndInterstitial()
	{
		// mainads holds the banner and interstitial objects, and each is asked exactly once over
		// three frames.
		AdmobVNTIS banner = Add<AdmobVNTIS>("Banner");
		AdmobVNTIS_Interstitial inter = Add<AdmobVNTIS_Interstitial>("Interstitial");
		Add<mainads>("Ads", a => { a.banner = banner.gameObject; a.interstitial = inter.gameObject; });
		Host.Step(3);
		Assert.Equal(1, banner.requests);
		Assert.Equal(1, inter.requests);
	}
}
