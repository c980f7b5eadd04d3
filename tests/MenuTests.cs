/*
 * Drives the menu scripts through a table of stub scenes, registered with Host.Scene and loaded by
 * index, then checks PlayerPrefs, the loaded scene's name or index, drawn textures and texts,
 * one-shot sounds and quit calls. Each test calls Scenes once, and each script gets its rectangles
 * from Button(i), which the tests press with the matching Tap(i). Scenes 2..6 and 8 build nothing,
 * so loading them only changes Application.loadedLevel. lastMusic is static and is overwritten
 * whenever MainMenu is built, which lets a test compare the first GameMusic object with the latest
 * one.
 */
using System.Linq;
using UnityEngine;
using Xunit;

// The main menu, quit dialogs, weapon shop, mission select and level select.
public class MenuTests : SceneTest
{
	/// <summary>
	/// After MainMenu is reloaded this points to the new GameMusic, which the tests expect to be
	/// removed.
	/// </summary>
	static GameObject lastMusic;

	static Texture2D Tex(string name) { return new Texture2D(1, 1) { name = name }; }
	/// <summary>
	/// True when lock2 is not drawn but lock3, lock4 and lock5 are: mission 2 open, missions 3..5
	/// locked.
	/// </summary>
	static bool OnlyL2Open() { return !Drawn("lock2") && Drawn("lock3") && Drawn("lock4") && Drawn("lock5"); }
	static bool Drawn(string name) { return Host.Textures.Any(t => t != null && t.name == name); }
	static int Pref(string key) { return PlayerPrefs.GetInt(key); }

	// The build settings: 0 MainMenu, 1 MissionSelect, 2..6 the missions, 7 LevelSelect, 8 Equip, 9 Exit.
	static void Scenes()
	{
		Host.Scene(0, "MainMenu", () =>
		{
			var menu = new GameObject("Menu");
			menu.AddComponent<AudioSource>();
			MainMenuGUI gui = menu.AddComponent<MainMenuGUI>();
			gui.sound = new AudioClip { name = "click" };
			gui.NewGameR = Button(0);
			// Music and MusicOff share one rectangle, as do Sound and SoundOff, so one tap hits
			// whichever of the pair is shown.
			gui.MusicR = gui.MusicOffR = Button(1);
			gui.SoundR = gui.SoundOffR = Button(2);
			gui.EquipR = Button(3);
			lastMusic = new GameObject("GameMusic");
			lastMusic.AddComponent<AudioSource>();
			lastMusic.AddComponent<MusicManager>().sound = new AudioClip { name = "theme" };
			lastMusic.AddComponent<MyUnitySingleton>();
		});
		Host.Scene(1, "MissionSelect", () =>
		{
			var go = new GameObject("MissionSelect");
			go.AddComponent<AudioSource>();
			MissionSelection4 m = go.AddComponent<MissionSelection4>();
			m.menuR = Button(0);
			m.startR = Button(1);
			m.no1R = Button(2); m.no2R = Button(3); m.no3R = Button(4); m.no4R = Button(5); m.no5R = Button(6);
			m.lock2Text = Tex("lock2"); m.lock3Text = Tex("lock3"); m.lock4Text = Tex("lock4"); m.lock5Text = Tex("lock5");
		});
		// Missions 1..5 are scene indices 2..6; they build nothing because the tests only check
		// which index loaded.
		for (int i = 2; i <= 6; i++) Host.Scene(i, "Mission" + (i - 1), () => { });
		Host.Scene(7, "LevelSelect", () =>
		{
			var go = new GameObject("LevelSelect");
			go.AddComponent<AudioSource>();
			LevelSelection_D l = go.AddComponent<LevelSelection_D>();
			l.menuR = Button(0);
			l.GL1R = Button(1); l.GL2R = Button(2); l.GL3R = Button(3); l.GL4R = Button(4); l.GL5R = Button(5);
			l.lockTex2 = Tex("lock2"); l.lockTex3 = Tex("lock3"); l.lockTex4 = Tex("lock4"); l.lockTex5 = Tex("lock5");
		});
		Host.Scene(8, "Equip", () => { });
		Host.Scene(9, "Exit", () =>
		{
			ExitGameGUI e = new GameObject("Exit").AddComponent<ExitGameGUI>();
			e.yesR = Button(0);
			e.noR = Button(1);
		});
	}

	[Fact]
	public void MainMenu_ButtonsSwitchMusicSoundAndScenes()
	{
		Scenes();
		PlayerPrefs.SetInt("Music", 1);
		// loaded is set to 5 so the Escape press at the end can show that it is reset to 0.
		PlayerPrefs.SetInt("loaded", 5);
		Host.Load(0);
		Host.Step();
		GameObject music = lastMusic;
		Assert.Equal("theme", music.audio.clip.name);
		Assert.True(music.audio.isPlaying);
		Tap(1);
		Assert.False(music.audio.isPlaying);
		Assert.Equal(0, Pref("Music"));
		Tap(1);
		Assert.True(music.audio.isPlaying);
		Assert.Equal(1, Pref("Music"));
		// Sound works the other way round from Music: 1 mutes the menu's AudioSource and 0 unmutes
		// it.
		Tap(2);
		Assert.Equal(1, Pref("Sound"));
		Assert.True(GameObject.Find("Menu").audio.mute);
		Tap(2);
		Assert.Equal(0, Pref("Sound"));
		Assert.False(GameObject.Find("Menu").audio.mute);
		// With Sound at 0, the New Game press is expected to add exactly one click.
		int clicks = Host.OneShots.Count;
		Tap(0);
		Assert.Equal("MissionSelect", Application.loadedLevelName);
		Assert.Equal(clicks + 1, Host.OneShots.Count);
		Host.Load(0);
		Host.Step();
		// The first GameMusic lives on and keeps playing; the new scene's copy is removed.
		Assert.True(music && music.audio.isPlaying && lastMusic == null);
		Tap(3);
		Assert.Equal("Equip", Application.loadedLevelName);
		Host.Load(0);
		Host.Press(KeyCode.Escape);
		Host.Step();
		Assert.Equal("Exit", Application.loadedLevelName);
		Assert.Equal(0, Pref("loaded"));
	}

	[Fact]
	public void MainMenu_SoundOneSilencesClickAndMusicZeroKeepsClip()
	{
		Scenes();
		// Music is unset, so it reads as 0: the theme is given no clip and the Music Off label
		// shows.
		PlayerPrefs.SetInt("Sound", 1);
		Host.Load(0);
		Host.Step();
		Assert.Null(lastMusic.audio.clip);
		Assert.Contains("Music Off", Host.Texts);
		Assert.DoesNotContain("Music", Host.Texts);
		Tap(0);
		Assert.Equal("MissionSelect", Application.loadedLevelName);
		Assert.Empty(Host.OneShots);
	}

	// The menu's Music choice (int "Music") must reach the select screens.
	[Fact]
	public void MainMenu_MusicOffMutesSelectScreens()
	{
		Scenes();
		PlayerPrefs.SetInt("Music", 1);
		Host.Load(0);
		Host.Step();
		// Music is turned off in the menu before MissionSelect opens, so the select screens must
		// read the stored value.
		Tap(1);
		Tap(0);
		Host.Step();
		Assert.True(GameObject.Find("MissionSelect").audio.mute);
		Host.Load(7);
		Host.Step();
		// LevelSelect is expected to disable its AudioSource, where MissionSelect mutes it.
		Assert.False(GameObject.Find("LevelSelect").audio.enabled);
	}

	[Fact]
	public void QuitDialogs_ExitSceneShowsAdAndAnswers()
	{
		Scenes();
		// showRequests is static, so it is zeroed before the Exit scene makes its request.
		StartApp.StartAppWrapper.showRequests = 0;
		// Escape in the Exit scene is expected to load the index stored under loaded, 7 here.
		PlayerPrefs.SetInt("loaded", 7);
		Host.Load(9);
		Host.Step();
		Assert.Equal(1, StartApp.StartAppWrapper.showRequests);
		Assert.Equal(0f, Time.timeScale);
		Tap(0);
		Assert.Equal(1, Host.Quits);
		Host.Press(KeyCode.Escape);
		Host.Step();
		Assert.Equal(7, Application.loadedLevel);
		Host.Load(9);
		// No loads MainMenu even though loaded still holds 7.
		Tap(1);
		Assert.Equal("MainMenu", Application.loadedLevelName);
	}

	[Fact]
	public void QuitDialogs_InGameQuitHoldsTimeUntilAnswered()
	{
		Add<InExitGameGUI>("Quit", g => { g.yesR = Button(0); g.noR = Button(1); });
		Host.Step();
		// isQuit is static; once it is set, the dialog holds timeScale at 0 over the next frames.
		InExitGameGUI.isQuit = true;
		Host.Step(3);
		Assert.Equal(0f, Time.timeScale);
		Tap(1);
		Host.Step();
		Assert.False(InExitGameGUI.isQuit);
		Assert.Equal(1f, Time.timeScale);
		Assert.Equal(0, Host.Quits);
		InExitGameGUI.isQuit = true;
		// Yes quits at once, with no frame step in between.
		Tap(0);
		Assert.Equal(1, Host.Quits);
	}

	// The shop scene: the four weapons around the turning camera that carries EquipScript.
	static EquipScript Shop()
	{
		// Scenes is registered so that Back has a MainMenu to load.
		Scenes();
		EquipScript shop = null;
		Host.Build(() =>
		{
			// The four weapons stand 10 units away on four sides of the shop; only the M4 carries
			// the sight children and the Animation that plays DisplayAnim.
			var m4 = new GameObject("M4A1 Sopmod");
			m4.transform.position = new Vector3(0, 0, 10);
			m4.AddComponent<Animation>();
			new GameObject("M4A1_Sopmod_Iron_Sight").transform.parent = m4.transform;
			new GameObject("ACOG Sight").transform.parent = m4.transform;
			new GameObject("Shotgun").transform.position = new Vector3(10, 0, 0);
			new GameObject("Pistol").transform.position = new Vector3(-10, 0, 0);
			new GameObject("DM51A1").transform.position = new Vector3(0, 0, -10);
			shop = new GameObject("Shop").AddComponent<EquipScript>();
			shop.NextR = Button(0);
			shop.PreviousR = Button(1);
			shop.ScopeR = Button(2);
			// All four equip fields share Button 3, so Tap(3) buys whichever weapon is shown.
			shop.EqScopeR = shop.EqShotR = shop.EqPistolR = shop.EqGrenadeR = Button(3);
			shop.BackR = Button(4);
		});
		Host.Step();
		return shop;
	}

	[Fact]
	public void WeaponShop_CyclesWeaponsAndBuysWithXp()
	{
		PlayerPrefs.SetInt("TotalExperience", 2500);
		EquipScript shop = Shop();
		Assert.Contains("XP: 2500", Host.Texts);
		// Previous from weapon 1 wraps to 4, and two Nexts from 4 reach 2, so the numbering runs
		// 1..4 with wrap-around.
		Tap(1);
		Assert.Equal(4, shop.weaponNum);
		Tap(0);
		Tap(0);
		Assert.Equal(2, shop.weaponNum);
		// After 200 frames the camera's forward x above 0.9 points it at the Shotgun at (10, 0,
		// 0).
		Host.Step(200);
		Assert.True(shop.transform.forward.x > 0.9f);
		// The shotgun costs 2000 XP: 2500 falls to 500.
		Tap(3);
		Assert.Equal(500, Pref("TotalExperience"));
		Assert.Equal(1, Pref("ShotEquip"));
		Assert.Equal(1, Pref("ShotPurchased"));
		Host.Step();
		Assert.Contains("ShotGun", Host.Texts);
		Tap(4);
		Assert.Equal("MainMenu", Application.loadedLevelName);
	}

	[Fact]
	public void WeaponShop_ScopeAndGrenadeOnlyForTheirPrice()
	{
		// 1200 XP covers the 1000 scope and leaves 200, short of the 1500 grenade, so the second
		// purchase changes nothing.
		PlayerPrefs.SetInt("TotalExperience", 1200);
		Shop();
		Tap(2);
		Assert.True(GameObject.Find("M4A1 Sopmod").animation.IsPlaying("DisplayAnim"));
		Assert.Contains("Scope Price: 1000", Host.Texts);
		Tap(3);
		Assert.Equal(200, Pref("TotalExperience"));
		Assert.Equal(1, Pref("ScopeEquip"));
		Assert.Equal(1, Pref("ScopePurchased"));
		Host.Step();
		Assert.Contains("M4-Rifle(Scoped)", Host.Texts);
		Tap(1);
		Assert.Contains("Price: 1500", Host.Texts);
		Assert.DoesNotContain("Equip", Host.Texts);
		Tap(3);
		Assert.Equal(200, Pref("TotalExperience"));
		Assert.Equal(0, Pref("GrenadeEquip"));
	}

	[Fact]
	public void MissionSelect_PicksMissionStartsItAndGoesBack()
	{
		Scenes();
		PlayerPrefs.SetInt("L2", 1);
		Host.Load(1);
		Host.Step();
		Assert.True(OnlyL2Open());
		// Tap(3) is no2R and stores mission 2; Start then loads scene 3, the mission number plus
		// one.
		Tap(3);
		Assert.Equal(2, Pref("mission"));
		Tap(1);
		Assert.Equal(3, Application.loadedLevel);
		Host.Load(1);
		Tap(0);
		Assert.Equal(0, Application.loadedLevel);
	}

	[Fact]
	public void MissionSelect_LockedMissionDoesNotStart()
	{
		Scenes();
		PlayerPrefs.SetInt("L2", 1);
		PlayerPrefs.SetInt("L4", 1);
		Host.Load(1);
		foreach (int n in new[] { 3, 5 })
		{
			// Tap(n + 1) picks mission n; missions 3 and 5 have no L key set, so Start leaves
			// MissionSelect loaded.
			Tap(n + 1);
			Tap(1);
			Assert.Equal(1, Application.loadedLevel);
		}
		// Mission 1 needs no key and loads scene 2.
		Tap(2);
		Tap(1);
		Assert.Equal(2, Application.loadedLevel);
	}

	[Fact]
	public void LevelSelect_OpenLevelsLoadLockedOnesDoNot()
	{
		Scenes();
		PlayerPrefs.SetInt("L2", 1);
		Host.Load(7);
		Host.Step();
		Assert.True(OnlyL2Open());
		// GL3R is locked, so scene 7 stays loaded; GL2R loads scene 3 and GL1R scene 2.
		Tap(3);
		Assert.Equal(7, Application.loadedLevel);
		Tap(2);
		Assert.Equal(3, Application.loadedLevel);
		Host.Load(7);
		Tap(1);
		Assert.Equal(2, Application.loadedLevel);
		Host.Load(7);
		Tap(0);
		Assert.Equal(0, Application.loadedLevel);
		// tempScript's button uses index 9, apart from the level buttons, and loads scene 1.
		Add<tempScript>("Temp", t => t.tempR = Button(9));
		Tap(9);
		Assert.Equal(1, Application.loadedLevel);
		// With L6 set as well, LevelSelect must still be the loaded scene after a frame.
		PlayerPrefs.SetInt("L6", 1);
		Host.Load(7);
		Host.Step();
		Assert.Equal(7, Application.loadedLevel);
	}
}
