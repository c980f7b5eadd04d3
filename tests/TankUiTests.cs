/*
 * Tests the DFGUI main menu, the tank mission controls and the enemy tank. dfControl events
 * (Click, MouseDown, MouseUp) are wired to script handlers by hand and fired with DoClick,
 * DoMouseDown and DoMouseUp. Fired missiles are counted through Shot, whose static n grows on each
 * Awake of a missile prefab copy, so TankScene and the enemy tank test reset it first. Tween
 * playing state, visibility, ZOrder and FillAmount are read to check each animation step, and
 * scene loads are read from Application.loadedLevel.
 */
using UnityEngine;
using Xunit;

// The DFGUI menu, the tank mission's controls and the enemy tank.
public class TankUiTests : SceneTest
{
	// On a missile prefab: counts the copies that come into the scene.
	public class Shot : MonoBehaviour { public static int n; void Awake() { n++; } }

	/// <summary>
	/// Filled by TankScene and used by the tank control tests that call it.
	/// </summary>
	GameObject cam, point, tank;
	FireButton fb;
	FireMissle fm;

	/// <summary>
	/// Adds a control of type T on a new object. Passing false hides it, as for buttons that only
	/// appear after another click.
	/// </summary>
	static T Ui<T>(string name, bool visible = true) where T : dfControl
	{
		T c = new GameObject(name).AddComponent<T>();
		c.IsVisible = visible;
		return c;
	}
	// The control's tween group, holding n tweens.
	static void Tweens(dfControl c, int n)
	{
		dfTweenGroup g = c.gameObject.AddComponent<dfTweenGroup>();
		// Tween i is the i-th dfTweenVector3 added here, which is the index Played reads.
		for (int i = 0; i < n; i++) g.Tweens.Add(c.gameObject.AddComponent<dfTweenVector3>());
	}
	/// <summary>
	/// Throws if the control has no tween group or fewer than i + 1 tweens.
	/// </summary>
	static bool Played(dfControl c, int i) { return c.GetComponent<dfTweenGroup>().Tweens[i].IsPlaying; }
	static GameObject At(string name, Vector3 p)
	{
		var g = new GameObject(name);
		g.transform.position = p;
		return g;
	}
	static GameObject Missile()
	{
		// Copies of this prefab appear as missile(Clone), and each one raises Shot.n once.
		GameObject m = Host.Prefab("missile");
		m.AddComponent<AudioSource>();
		m.AddComponent<Shot>();
		return m;
	}
	/// <summary>
	/// Registers scenes 0-4, named Level0..Level4.
	/// </summary>
	static void Levels() { for (int i = 0; i <= 4; i++) Host.Scene(i, "Level" + i, () => { }); }

	// The slider of the level sprites one, two, three with its "next" and "previos" buttons.
	static nextSlider Slider(out dfButton next)
	{
		nextSlider s = new GameObject("Slider").AddComponent<nextSlider>();
		s.one = Ui<dfTextureSprite>("one");
		s.two = Ui<dfTextureSprite>("two");
		s.three = Ui<dfTextureSprite>("three");
		// The sprites one, two and three get 2, 4 and 2 tweens; two needs four because it is
		// entered and left in both directions.
		Tweens(s.one, 2);
		Tweens(s.two, 4);
		Tweens(s.three, 2);
		s.prev = Ui<dfButton>("previos", false);
		next = Ui<dfButton>("next", false);
		// next and prev share one handler, which the tests show moving the slider in opposite
		// directions.
		next.Click += s.OnClick;
		s.prev.Click += s.OnClick;
		return s;
	}

	// A clicked control `name` bound to LevelSelect (or NextLevel) in level `from`: the level loaded after the frame.
	static int Loads(string name, int from, bool next)
	{
		// Loads scene `from` first so NextLevel has a current level to work from; the handler's
		// choice is read after one frame.
		Host.Load(from);
		var g = new GameObject("Levels");
		dfButton b = Ui<dfButton>(name);
		if (next) b.Click += g.AddComponent<NextLevel>().OnClick;
		else b.Click += g.AddComponent<LevelSelect>().OnClick;
		b.DoClick();
		Host.Step();
		return Application.loadedLevel;
	}

	// The player's tank: the main camera, the fire buttons with their reload sprites, FireMissle.
	void TankScene()
	{
		// These statics persist between tests, so they are cleared before the scene is built.
		FireButton.fire = FireButton.tankFire = FireButton.rload = false;
		Sounds.sound = true;
		Shot.n = 0;
		cam = new GameObject("Main Camera") { tag = "MainCamera" };
		cam.AddComponent<Camera>();
		fb = new GameObject("Fire").AddComponent<FireButton>();
		fb.reload = Ui<dfSprite>("reload");
		fb.reload2 = Ui<dfSprite>("reload2");
		fb.button = Ui<dfButton>("tankFire");
		fb.button.MouseDown += fb.OnMouseDown;
		fb.button.MouseUp += fb.OnMouseUp;
		// Tagged MisslePoint; player missiles are checked to appear at its position.
		point = At("point", new Vector3(0, 1, 5));
		point.tag = "MisslePoint";
		tank = new GameObject("Model_Vehicles_Tank");
		tank.AddComponent<Animator>();
		fm = tank.AddComponent<FireMissle>();
		fm.missile = Missile();
		fm.health = Ui<dfProgressBar>("health");
		// Full health is 1, and one enemy rocket takes 0.05 off it.
		fm.health.Value = 1;
	}

	[Fact]
	public void DfguiMenu_PlaySoundsSliderAndStartLoadTheChosenLevel()
	{
		Sounds.sound = true;
		Levels();
		dfPanel buttons = Ui<dfPanel>("playbuttons");
		dfButton on = Ui<dfButton>("On", false), off = Ui<dfButton>("Off", false);
		on.gameObject.AddComponent<dfTweenVector3>();
		off.gameObject.AddComponent<dfTweenVector3>();
		Sounds sounds = new GameObject("Sounds").AddComponent<Sounds>();
		sounds.on = on;
		sounds.off = off;
		dfButton sound = Ui<dfButton>("sound"), more = Ui<dfButton>("more");
		foreach (dfButton b in new[] { sound, on, off, more }) b.Click += sounds.OnClick;
		dfButton next;
		nextSlider slider = Slider(out next);
		Play play = new GameObject("Play").AddComponent<Play>();
		play.main = Ui<dfTextureSprite>("main");
		play.title = Ui<dfTextureSprite>("title");
		play.lvl1 = Ui<dfTextureSprite>("lvl1", false);
		play.lvl2 = Ui<dfTextureSprite>("lvl2", false);
		play.lvl3 = Ui<dfTextureSprite>("lvl3", false);
		Tweens(play.lvl1, 3);
		play.tex = new[] { new Texture2D(1, 1), new Texture2D(1, 1) };
		play.next = next;
		play.on = on;
		play.off = off;
		play.playbutttons = buttons;
		play.lbl = Ui<dfLabel>("lbl", false);
		dfButton playB = Ui<dfButton>("play");
		playB.Click += play.OnClick;
		playStart ps = new GameObject("Start").AddComponent<playStart>();
		ps.one = Ui<dfTextureSprite>("s1", false);
		ps.two = Ui<dfTextureSprite>("s2", false);
		ps.loading = Ui<dfTextureSprite>("loading", false);
		ps.one.gameObject.AddComponent<dfTweenVector3>();
		ps.two.gameObject.AddComponent<dfTweenVector3>();
		dfButton go = Ui<dfButton>("go");
		go.Click += ps.OnClick;
		Host.Step();

		// The sound button shows on and off, plays their tweens and raises on to ZOrder 4. Off and
		// on then switch Sounds.sound, and more opens exactly one URL.
		sound.DoClick();
		Assert.True(on.IsVisible && off.IsVisible && on.GetComponent<dfTweenVector3>().IsPlaying && off.GetComponent<dfTweenVector3>().IsPlaying);
		Assert.Equal(4, on.ZOrder);
		off.DoClick();
		Assert.False(Sounds.sound);
		on.DoClick();
		Assert.True(Sounds.sound);
		more.DoClick();
		Assert.Single(Host.Urls);

		// Play disables itself and hides the buttons row, on, off and the title. It shows the
		// three level sprites, next and the label, sets main's texture to tex[1] and plays lvl1's
		// third tween.
		playB.DoClick();
		Assert.False(playB.IsEnabled || buttons.IsVisible || on.IsVisible || off.IsVisible || play.title.IsVisible);
		Assert.True(play.lvl1.IsVisible && play.lvl2.IsVisible && play.lvl3.IsVisible && next.IsVisible && play.lbl.IsVisible);
		Assert.Same(play.tex[1], play.main.Texture);
		Assert.True(Played(play.lvl1, 2));

		// next moves the slider to count 2, shows prev and plays the first tweens of two and one.
		next.DoClick();
		Assert.Equal(2, nextSlider.count);
		Assert.True(slider.prev.IsVisible && Played(slider.two, 0) && Played(slider.one, 0));
		// go hides itself and shows and tweens the two start sprites. After 145 frames nothing has
		// loaded; by 151 the loading sprite shows and level 2, the slider's count, is loaded.
		go.DoClick();
		Assert.True(ps.one.IsVisible && ps.two.IsVisible && ps.one.GetComponent<dfTweenVector3>().IsPlaying);
		Assert.False(go.IsVisible);
		Host.Step(145);
		Assert.Equal(0, Application.loadedLevel);
		Host.Step(6);
		Assert.True(ps.loading.IsVisible);
		Assert.Equal(2, Application.loadedLevel);
	}

	[Fact]
	public void DfguiMenu_SliderStopsAtEndsAndButtonsPickTheirLevel()
	{
		dfButton next;
		nextSlider s = Slider(out next);
		next.IsVisible = true;
		Host.Step();
		// Three clicks leave count at 3, the last slide, and the later tweens show three in and
		// two out.
		next.DoClick();
		next.DoClick();
		next.DoClick();
		Assert.Equal(3, nextSlider.count);
		Assert.True(Played(s.three, 0) && Played(s.two, 1));
		// prev plays three's second and two's fourth tweens, but count only drops from 3 to 2
		// after 30 frames. A second prev goes to 1 and hides prev.
		s.prev.DoClick();
		Assert.True(Played(s.three, 1) && Played(s.two, 3));
		Assert.Equal(3, nextSlider.count);
		Host.Step(30);
		Assert.Equal(2, nextSlider.count);
		s.prev.DoClick();
		Assert.True(Played(s.two, 2) && Played(s.one, 1));
		Assert.Equal(1, nextSlider.count);
		Assert.False(s.prev.IsVisible);

		Levels();
		// LevelSelect loads levels 1-3 for controls named 1-3, and a control named back clicked in
		// level 4 leaves level 4 loaded. NextLevel goes 1 → 2 and 2 → 3, then stays at 3.
		Assert.Equal(1, Loads("1", 0, false));
		Assert.Equal(2, Loads("2", 0, false));
		Assert.Equal(3, Loads("3", 0, false));
		Assert.Equal(4, Loads("back", 4, false));
		Assert.Equal(2, Loads("next", 1, true));
		Assert.Equal(3, Loads("next", 2, true));
		Assert.Equal(3, Loads("next", 3, true));
	}

	[Fact]
	public void TankControls_StartFireHitZoomAndFinish()
	{
		TankScene();
		StopAnim.is_started = false;
		cam.AddComponent<Animation>().Play("intro");
		GameObject fight = At("FightPointCamera", new Vector3(1, 2, 3));
		fight.transform.rotation = Quaternion.Euler(0, 90, 0);
		At("ZoomOutPos", new Vector3(1, 2, 3));
		Vector3 look = At("LookAtPos", new Vector3(1, 2, 13)).transform.position;
		RightWayButton way = new GameObject("Way").AddComponent<RightWayButton>();
		way.button = Ui<dfButton>("left");
		way.pause = Ui<dfButton>("pausebtn", false);
		dfButton right = Ui<dfButton>("right"), begin = Ui<dfButton>("begin"), gun = Ui<dfButton>("gunFire");
		right.Click += way.OnClick;
		begin.Click += new GameObject("Stop").AddComponent<StopAnim>().OnClick;
		gun.MouseDown += fb.OnMouseDown;
		gun.MouseUp += fb.OnMouseUp;
		new GameObject("View").AddComponent<FireMissile>().camera = cam;
		new GameObject("Done").AddComponent<emptyscript>();
		dfTextureSprite done = Ui<dfTextureSprite>("levelDone", false);
		dfPanel stick = Ui<dfPanel>("Left Thumbstick"), pad = Ui<dfPanel>("Right Trackpad");
		Host.Step();

		// right shows pause, sets rightTure and hides itself and the left button.
		right.DoClick();
		Assert.True(way.pause.IsVisible && RightWayButton.rightTure);
		Assert.False(right.IsVisible || way.button.IsVisible);
		// begin stops the intro animation, hides itself, sets is_started and moves the camera to
		// FightPointCamera's position and rotation.
		begin.DoClick();
		Assert.False(cam.animation.isPlaying || begin.IsVisible);
		Assert.True(StopAnim.is_started && cam.transform.position == fight.transform.position);
		Assert.True(Quaternion.Angle(cam.transform.rotation, fight.transform.rotation) < 0.1f);

		// The gun button holds fire only between mouse down and mouse up.
		gun.DoMouseDown();
		Assert.True(FireButton.fire);
		gun.DoMouseUp();
		Assert.False(FireButton.fire);
		// A tankFire press disables the button and empties both reload sprites. The next frame
		// spawns one missile at the point and sets the Animator's fire flag, which is cleared one
		// frame later.
		fb.button.DoMouseDown();
		Assert.False(fb.button.IsEnabled);
		Assert.Equal(0f, fb.reload.FillAmount + fb.reload2.FillAmount);
		Host.Step();
		Assert.Equal(1, Shot.n);
		Assert.True(GameObject.Find("missile(Clone)").transform.position == point.transform.position);
		Assert.True(tank.GetComponent<Animator>().GetBool("fire"));
		Host.Step();
		Assert.False(tank.GetComponent<Animator>().GetBool("fire"));

		// An enemyrocket collision takes health from 1 to 0.95.
		Host.Collide(tank, new GameObject("rocket") { tag = "enemyrocket" });
		Assert.Equal(0.95f, fm.health.Value, 4);

		// The zoom position is 10 from LookAtPos, and one frame after right mouse the camera is 8
		// away, reaching it within 40 more frames. A second press starts back out, 0.6 away after
		// one frame, and clears the drawn texts.
		Host.Press(KeyCode.Mouse1);
		Host.Step();
		Assert.Contains("", Host.Texts);
		Assert.Equal(8f, Vector3.Distance(cam.transform.position, look), 3);
		Host.Step(40);
		Assert.True(Vector3.Distance(cam.transform.position, look) < 0.01f);
		Host.Press(KeyCode.Mouse1);
		Host.Step();
		Assert.Empty(Host.Texts);
		Assert.Equal(0.6f, Vector3.Distance(cam.transform.position, look), 2);

		// When emptyscript.empty is set, the level-done sprite shows and the thumbstick, trackpad,
		// fire and pause controls are hidden.
		emptyscript.empty = true;
		Host.Step();
		Assert.True(done.IsVisible);
		Assert.False(stick.IsVisible || pad.IsVisible || fb.button.IsVisible || way.pause.IsVisible);
	}

	[Fact]
	public void TankControls_TankFireLockedUntilBothReloadSpritesRefill()
	{
		TankScene();
		Host.Step();
		fb.button.DoMouseDown();
		// After 31 frames reload is full but reload2 is not, and a press is refused. By 61 frames
		// both are full and a press fires the second missile.
		Host.Step(31);
		Assert.Equal(1f, fb.reload.FillAmount);
		Assert.True(fb.reload2.FillAmount < 1f);
		Assert.False(fb.button.DoMouseDown());
		Host.Step(30);
		Assert.Equal(1f, fb.reload2.FillAmount);
		Assert.Equal(1, Shot.n);
		Assert.True(fb.button.DoMouseDown());
		Host.Step();
		Assert.Equal(2, Shot.n);
	}

	[Fact]
	public void EnemyTank_AimsFiresInVolleysTurretFollowsAndDies()
	{
		Shot.n = 0;
		// The player tank is at (10,1,0) and the gun at (0,1,0), so aiming turns the gun to face
		// +x.
		At("Model_Vehicles_Tank", new Vector3(10, 1, 0));
		GameObject enemy = new GameObject("enemy") { tag = "tanenemy" };
		EnemyTankFire etf = enemy.AddComponent<EnemyTankFire>();
		etf.point = At("gun", new Vector3(0, 1, 0));
		etf.missle = Missile();
		BoxCollider[] walls = new BoxCollider[4];
		string[] names = { "Base [Wall01]", "Base [Wall02]", "Base [Wall03]", "Base [Tower05]" };
		for (int i = 0; i < 4; i++)
		{
			walls[i] = new GameObject(names[i]).AddComponent<BoxCollider>();
			walls[i].enabled = false;
		}
		GameObject t80 = new GameObject("T80");
		At("tankpoint", Vector3.zero);
		EnemyTank et = t80.AddComponent<EnemyTank>();
		et.missle = etf.missle;
		et.mainTank = t80;
		GameObject turret = At("Turret", new Vector3(3, 4, 5));
		// TurretMove follows the Turret object's position on each frame, including after it moves.
		TurretMove top = new GameObject("top").AddComponent<TurretMove>();
		Host.Step();
		Assert.True(top.transform.position == turret.transform.position);
		turret.transform.position = new Vector3(6, 0, 0);
		Host.Step();
		Assert.True(top.transform.position == turret.transform.position);

		// Fire aims the point at the player tank and spawns the missile there, facing +x.
		etf.Fire();
		GameObject shot = GameObject.Find("missile(Clone)");
		Assert.True(etf.point.transform.forward == Vector3.right);
		Assert.True(shot.transform.forward == Vector3.right && shot.transform.position == etf.point.transform.position);
		BoxCollider rocket = new GameObject("rocket") { tag = "player_rocket" }.AddComponent<BoxCollider>();
		// Three player_rocket triggers destroy the tagged enemy and enable all four base wall
		// colliders.
		for (int i = 0; i < 3; i++) Host.Trigger(enemy, rocket);
		Host.Step();
		Assert.True(enemy == null);
		Assert.All(walls, w => Assert.True(w.enabled));

		// The count of 1 is etf's own Fire; 52 steps of 2 s (104 s) are still inside EnemyTank's
		// wait.
		Host.Step(52, 2f);
		Assert.Equal(1, Shot.n);
		// One missile a volley, the next volley 3 s later.
		Host.Step(60);
		Assert.Equal(2, Shot.n);
		Host.Step(100);
		Assert.Equal(2, Shot.n);
		Host.Step(60);
		Assert.Equal(3, Shot.n);
		// A level loaded after 105 s of play still waits its own 105 s.
		Host.Scene(1, "Tanks", () => {
			At("tankpoint", Vector3.zero);
			EnemyTank e = (t80 = new GameObject("T80")).AddComponent<EnemyTank>();
			e.missle = etf.missle;
			e.mainTank = t80;
		});
		Host.Load(1);
		// The new level's EnemyTank fires nothing in its first ten frames.
		Host.Step(10);
		Assert.Equal(3, Shot.n);
	}

	[Fact]
	public void EnemyTank_ItsOwnThirdRocketKillsAndOpensNoWallsUntagged()
	{
		At("Model_Vehicles_Tank", Vector3.zero);
		BoxCollider wall = new GameObject("Base [Wall01]").AddComponent<BoxCollider>();
		wall.enabled = false;
		foreach (string n in new[] { "Base [Wall02]", "Base [Wall03]", "Base [Tower05]" }) new GameObject(n).AddComponent<BoxCollider>();
		GameObject rocket = new GameObject("rocket") { tag = "player_rocket" }, other = new GameObject("bullet") { tag = "bullet" };
		GameObject enemy = new GameObject("enemy"), second = new GameObject("enemy2");
		enemy.AddComponent<EnemyTankFire>();
		second.AddComponent<EnemyTankFire>();
		Host.Step();
		// Bullet-tagged hits do not count. The rocket's collision and trigger are enemy's first
		// two hits, and second's hit counts only for second, so each tank keeps its own count.
		// Enemy's third rocket destroys it, but without the tanenemy tag it opens no wall.
		for (int i = 0; i < 3; i++) Host.Collide(enemy, other);
		Host.Collide(enemy, rocket);
		Host.Trigger(enemy, rocket.AddComponent<BoxCollider>());
		Host.Collide(second, rocket);
		Host.Step();
		Assert.True(enemy != null && second != null);
		Host.Collide(enemy, rocket);
		Host.Step();
		Assert.True(enemy == null);
		Assert.False(wall.enabled);
	}
}
