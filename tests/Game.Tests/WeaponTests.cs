/*
 * Fires each weapon controller at dinosaurs and barrels built by Scenes and checks ammo texts, the
 * static shot, hit, headshot and double-kill counters, sounds and damage. Constructors zero those
 * counters and the explosion flags, since static fields keep their values between tests. Upgrades
 * are chosen through the W1U1-style and UPG_13_EXPLO PlayerPrefs before a gun is built, the
 * trigger is pressed through TCKInput, Tap, Mouse 0 or a gamepad axis, and Run advances time so
 * fire, pump and reload cycles play out. The remaining classes cover the crosshair, the weapon
 * preview GUI and timed scenery objects.
 */
using System.Linq;
using TouchControlsKit;
using UnityEngine;
using Xunit;

public class WeaponTests : Host
{
	public WeaponTests()
	{
		stage_manager.SHOTS_wave_n = stage_manager.HITS_wave_n = stage_manager.HEADSHOTS_wave_n = stage_manager.DOUBLEKILL_wave_n = 0;
		rex_glow.REX_PLOSION = false;
	}

	/// <summary>
	/// Builds a raptor at the given point with a single health sprite, so health[0] is the bar
	/// whose scale shows damage, and points its events_raptor at the raptor's Animator.
	/// </summary>
	static simple_RAPTOR_SG Raptor(Vector3 at)
	{
		GameObject root = Scenes.Dino<simple_RAPTOR_SG>(at, r => r.health = new System.Collections.Generic.List<SpriteRenderer> { r.health[0] });
		events_raptor events = root.AddComponent<events_raptor>();
		events.raptor = root.GetComponent<Animator>();
		return root.GetComponent<simple_RAPTOR_SG>();
	}

	[Fact]
	public void The_shotgun_fires_on_a_press_and_its_shot_hurts_the_raptor()
	{
		// With these three upgrades the shotgun shows 70 rounds, uses the SG_2_fast controller and
		// the fourth pump sound.
		PlayerPrefs.SetInt("W1U1", 1);
		PlayerPrefs.SetInt("W1U2", 1);
		PlayerPrefs.SetInt("W1U3", 2);
		Weapon_CORTA gun = Scenes.Gun<Weapon_CORTA>(g => g.spas_sfx = new[] { new AudioClip(), new AudioClip(), new AudioClip(), new AudioClip() });
		simple_RAPTOR_SG raptor = Raptor(new Vector3(0, 0, 10));
		Run(0.1f);
		Assert.Equal("70", gun.bullets_total.text);
		Assert.Equal("SG_2_fast", gun.m1.runtimeAnimatorController.name);
		Assert.Same(gun.spas_sfx[3], gun.sg_shot_pump.clip);

		// Held for one short step the trigger fires once: 70 becomes 69 and one shot and one hit
		// are counted, with no headshot.
		TCKInput.SetButton("fireBtn", true);
		Run(0.04f);
		Assert.Equal("69", gun.bullets_total.text);
		Assert.True(gun.m1.GetBool("fire_sg") && gun.sg_shot_pump.isPlaying);
		Assert.Equal((1, 1, 0), (stage_manager.SHOTS_wave_n, stage_manager.HITS_wave_n, stage_manager.HEADSHOTS_wave_n));
		Assert.True(raptor.health_box.activeSelf);
		Assert.Equal(1f, raptor.GetComponent<Animator>().speed);
		// Holding on for half a second does not fire again; the count stays at 69.
		Run(0.5f);
		Assert.Equal("69", gun.bullets_total.text);
		// One body shot leaves the single health sprite between half and 0.6 of full.
		Assert.InRange(raptor.health[0].transform.localScale.x, 0.5f, 0.6f);
		Assert.Empty(errors);
	}

	[Fact]
	public void A_head_shot_counts_as_a_headshot_and_does_more_damage()
	{
		// Raising the hit crosshair to height 2 aims at the raptor's head, which scores a
		// headshot.
		Weapon_CORTA gun = Scenes.Gun<Weapon_CORTA>(g => g.hit_crosshair.transform.position = new Vector3(0, 2, 0));
		simple_RAPTOR_SG raptor = Raptor(new Vector3(0, 0, 10));
		Run(0.1f);
		Tap("fireBtn");
		Run(0.5f);
		Assert.Equal((1, 1), (stage_manager.HITS_wave_n, stage_manager.HEADSHOTS_wave_n));
		Assert.InRange(raptor.health[0].transform.localScale.x, 0.5f, 0.6f);
	}

	[Fact]
	public void An_empty_shotgun_shows_the_empty_sign_and_dry_fires()
	{
		// With W1U3 at 3 the shotgun holds 50 rounds; taps 0.8 s apart let each pump finish, so
		// all 50 fire.
		PlayerPrefs.SetInt("W1U3", 3);
		Weapon_CORTA gun = Scenes.Gun<Weapon_CORTA>();
		Run(0.1f);
		for (int i = 0; i < 50; i++) { Tap("fireBtn"); Run(0.8f); }
		Assert.Equal("0", gun.bullets_total.text);
		Assert.Equal(50, stage_manager.SHOTS_wave_n);
		// A press on the empty gun shows EMPTY and plays dry_fire without counting a shot; the
		// sign is gone within 1.1 s.
		Tap("fireBtn");
		Assert.True(gun.empty_mag.gameObject.activeSelf);
		Assert.Equal("EMPTY", gun.empty_mag.text);
		Assert.Same(gun.dry_fire, gun.GetComponent<AudioSource>().clip);
		Assert.Equal(50, stage_manager.SHOTS_wave_n);
		Run(1.1f);
		Assert.False(gun.empty_mag.gameObject.activeSelf);
	}

	[Fact]
	public void The_MSBS_empties_its_magazine_and_refills_it_in_the_pump_state()
	{
		// The MSBS starts with 150 rounds and a five-round magazine: bullets_msbs is lit at index
		// 4 but not at 5 or 10.
		PlayerPrefs.SetInt("W2U2", 1);
		PlayerPrefs.SetInt("W2U3", 3);
		Weapon_MSBS_as_SG2 gun = Scenes.Gun<Weapon_MSBS_as_SG2>(count: 11);
		Run(0.4f);
		Assert.Equal("150", gun.bullets_total.text);
		Assert.Equal(1f, gun.m1.GetFloat("pump_speed"));
		Assert.False(gun.bullets_msbs[10].activeSelf || gun.bullets_msbs[5].activeSelf);
		Assert.True(gun.bullets_msbs[4].activeSelf);
		// Five taps 0.4 s apart empty the magazine; the sixth dry-fires and leaves the total at
		// 145.
		for (int i = 0; i < 5; i++) { Tap("fireBtn"); Run(0.4f); }
		Assert.Equal("145", gun.bullets_total.text);
		Assert.Equal(5, stage_manager.SHOTS_wave_n);
		Assert.False(gun.bullets_msbs[1].activeSelf);
		Tap("fireBtn");
		Assert.True(gun.empty_mag.gameObject.activeSelf);
		Assert.Same(gun.dry_fire, gun.GetComponent<AudioSource>().clip);
		Assert.Equal("145", gun.bullets_total.text);

		// Playing the pump_msbs state refills the magazine icons and clears EMPTY; back in
		// idle_msbs the gun fires again.
		gun.m1.Play("pump_msbs");
		Run(0.5f);
		Assert.False(gun.empty_mag.gameObject.activeSelf);
		Assert.True(gun.bullets_msbs[1].activeSelf && gun.bullets_msbs[4].activeSelf);
		gun.m1.Play("idle_msbs");
		Tap("fireBtn");
		Assert.Equal("144", gun.bullets_total.text);
		// Four more shots leave 141 and the magazine empty again.
		for (int i = 0; i < 3; i++) { Run(1.2f); Tap("fireBtn"); }   // shots a second apart empty it too
		Assert.Equal("141", gun.bullets_total.text);
		Assert.False(gun.bullets_msbs[4].activeSelf);
		for (int i = 0; i < 12; i++)   // slow presses on the dry magazine, past bullets_msbs[10]
		{
			Run(1.2f);
			// The clip is cleared before each press so every press has to set dry_fire again.
			gun.GetComponent<AudioSource>().clip = null;
			Tap("fireBtn");
			Assert.Same(gun.dry_fire, gun.GetComponent<AudioSource>().clip);
			Assert.Equal("141", gun.bullets_total.text);
		}
	}

	[Fact]
	public void The_MSBS_shot_sends_its_damage_to_the_raptor()
	{
		PlayerPrefs.SetInt("W2U1", 2);
		Weapon_MSBS_as_SG2 gun = Scenes.Gun<Weapon_MSBS_as_SG2>(count: 11);
		simple_RAPTOR_SG raptor = Raptor(new Vector3(0, 0, 10));
		Run(0.4f);
		Tap("fireBtn");
		Run(0.3f);
		Assert.Equal(1, stage_manager.HITS_wave_n);
		Assert.True(raptor.health[0].transform.localScale.x < 0.6f);
	}

	[Fact]
	public void The_M1_fires_bursts_while_held_and_reloads_by_its_animation_events()
	{
		// These upgrades give the M1 600 rounds, the third mini panel and a 32-round magazine lit
		// from bullets_msbs 0 to 31.
		PlayerPrefs.SetInt("W3U1", 1);
		PlayerPrefs.SetInt("W3U2", 1);
		PlayerPrefs.SetInt("W3U3", 2);
		PlayerPrefs.SetInt("W3U4", 2);
		weapon_anim gun = Scenes.Gun<weapon_anim>(g => { g.m1_reload = new AudioClip(); g.m1_reload_slow = new AudioClip(); });
		simple_RAPTOR_SG raptor = Raptor(new Vector3(0, 0, 10));
		Run(0.1f);
		Assert.Equal("600", gun.bullets_total.text);
		Assert.True(gun.mini_panel_mag[2].activeSelf && !gun.mini_panel_mag[0].activeSelf);
		Assert.True(gun.bullets_msbs[31].activeSelf && !gun.bullets_msbs[32].activeSelf);

		// Held fire shoots bursts, 5 to 20 rounds in 0.4 s; after about 4.4 s the total is 568,
		// one 32-round magazine spent, and the gun waits in is_pumping.
		TCKInput.SetButton("fireBtn", true);
		Run(0.4f);
		int fired = 600 - int.Parse(gun.bullets_total.text);
		Assert.InRange(fired, 5, 20);
		Assert.True(gun.m1.GetBool("firem1"));
		Assert.True(stage_manager.SHOTS_wave_n >= 1);
		Assert.True(stage_manager.HITS_wave_n >= 1);
		Run(4f);
		TCKInput.SetButton("fireBtn", false);
		Run(0.1f);
		Assert.Equal("568", gun.bullets_total.text);
		Assert.True(gun.m1.GetBool("is_pumping"));
		Assert.False(gun.bullets_msbs[0].activeSelf);

		// The reload follows the animation events: Play_reload_m1 sets the m1_reload clip and
		// reload_m1 lights the icons again, after which held fire spends rounds once more.
		gun.SendMessage("Play_reload_m1");
		Assert.Same(gun.m1_reload, gun.GetComponent<AudioSource>().clip);
		gun.SendMessage("reload_m1");
		Assert.True(gun.bullets_msbs[0].activeSelf && gun.bullets_msbs[31].activeSelf);
		Run(1f);
		TCKInput.SetButton("fireBtn", true);
		Run(0.4f);
		Assert.True(int.Parse(gun.bullets_total.text) < 568);
	}
}

public class OlderMsbsTests : Host
{
	/// <summary>
	/// The gamepad fire axis is cleared too, so no binding carries over from an earlier test.
	/// </summary>
	public OlderMsbsTests() { stage_manager.SHOTS_wave_n = stage_manager.HITS_wave_n = stage_manager.HEADSHOTS_wave_n = 0; load_gamepad.axis_fire = null; }

	/// <summary>
	/// A raptor with only events_raptor; its Animator's hit flag shows a shot landed.
	/// </summary>
	static Animator Raptor()
	{
		GameObject root = Scenes.Dino<events_raptor>(new Vector3(0, 0, 10));
		root.GetComponent<events_raptor>().raptor = root.GetComponent<Animator>();
		return root.GetComponent<Animator>();
	}

	/// <summary>
	/// Holds Mouse 0 for the given time, releases it and runs one more short step.
	/// </summary>
	void Click(float hold = 0.1f)
	{
		Input.SetButton("Mouse 0", true);
		Run(hold);
		Input.SetButton("Mouse 0", false);
		Run(0.04f);
	}

	[Fact]
	public void The_single_shot_MSBS_fires_again_after_the_trigger_is_released()
	{
		weapon_MSBS_xt_v2_simple gun = Scenes.Gun<weapon_MSBS_xt_v2_simple>(g => g.m1 = g.gameObject.AddComponent<Animator>());
		Animator raptor = Raptor();
		Run(0.1f);
		Click();
		Assert.Equal((1, 1), (stage_manager.SHOTS_wave_n, stage_manager.HITS_wave_n));
		Assert.True(raptor.GetBool("hit"));
		// After 1.2 s with the trigger released, the single-shot gun fires again.
		Run(1.2f);
		Click();
		Assert.Equal(2, stage_manager.SHOTS_wave_n);
	}

	[Fact]
	public void The_other_MSBS_controllers_fire_with_the_mouse_and_hit()
	{
		Weapon_MSBS_as_SG sg = Scenes.Gun<Weapon_MSBS_as_SG>(g => g.m1 = g.gameObject.AddComponent<Animator>());
		Raptor();
		Run(0.1f);
		Click();
		Assert.Equal((1, 1), (stage_manager.SHOTS_wave_n, stage_manager.HITS_wave_n));
		Assert.True(sg.sg_shot_pump.isPlaying);

		// Each gun gets a fresh scene and zeroed counters so only its own shots are counted.
		Engine.Reset();
		stage_manager.SHOTS_wave_n = stage_manager.HITS_wave_n = 0;
		weapon_MSBS_xt_v2_automatic auto = Scenes.Gun<weapon_MSBS_xt_v2_automatic>(g => g.m1 = g.gameObject.AddComponent<Animator>());
		Animator raptor = Raptor();
		Run(0.1f);
		Click(0.5f);
		Assert.True(stage_manager.SHOTS_wave_n >= 1);
		Assert.True(raptor.GetBool("hit"));

		Engine.Reset();
		stage_manager.SHOTS_wave_n = 0;
		Weapon_MSBS_Animation_control anim = Scenes.Gun<Weapon_MSBS_Animation_control>(g => g.m1 = g.gameObject.AddComponent<Animator>());
		Run(0.1f);
		Click();
		Assert.Equal(1, stage_manager.SHOTS_wave_n);
	}

	/// <summary>
	/// m1 is set through reflection because T is only known as a Component; each gun then fires on
	/// the J1_B2 axis saved as GAMEPAD_fire, and the type name labels a failing assert.
	/// </summary>
	void PadShot<T>() where T : Component
	{
		Engine.Reset();
		stage_manager.SHOTS_wave_n = 0;
		Scenes.Gun<T>(g => typeof(T).GetField("m1").SetValue(g, g.gameObject.AddComponent<Animator>()));
		Animator raptor = Raptor();
		Run(0.1f);
		Input.SetAxis("J1_B2", 1f);
		Run(0.5f);
		Input.SetAxis("J1_B2", 0f);
		Assert.True(stage_manager.SHOTS_wave_n >= 1, typeof(T).Name);
		Assert.True(raptor.GetBool("hit"), typeof(T).Name);
	}

	[Fact]
	public void The_MSBS_controllers_fire_with_the_gamepad_trigger_alone()
	{
		PlayerPrefs.SetString("GAMEPAD_fire", "J1_B2");
		PadShot<weapon_MSBS_xt_v2_simple>();
		PadShot<Weapon_MSBS_as_SG>();
		PadShot<weapon_MSBS_xt_v2_automatic>();
	}

	[Fact]
	public void The_MSBS_and_M1_sounds_follow_their_events_and_the_click()
	{
		// Play_recharge picks the second MSBS clip, and the M1 final-shot sound starts as soon as
		// Mouse 0 is pressed.
		simple_msbs_sfx sfx = Build<simple_msbs_sfx>(s => { s.gameObject.AddComponent<AudioSource>(); s.msbs_sfx = new[] { new AudioClip(), new AudioClip() }; });
		M1_final_shot last = Build<M1_final_shot>(m => m.gameObject.AddComponent<AudioSource>());
		sfx.SendMessage("Play_recharge");
		Assert.Same(sfx.msbs_sfx[1], sfx.GetComponent<AudioSource>().clip);
		Run(0.1f);
		Assert.False(last.GetComponent<AudioSource>().isPlaying);
		Input.SetButton("Mouse 0", true);
		Run(0.04f);
		Assert.True(last.GetComponent<AudioSource>().isPlaying);
	}
}

public class BarrelTests : Host
{
	public BarrelTests()
	{
		stage_manager.HITS_wave_n = stage_manager.DOUBLEKILL_wave_n = 0;
		simple_play_REX.rexplosion = false;
		PlayerPrefs.SetInt("UPG_13_EXPLO", 1);
	}

	[Fact]
	public void A_shot_barrel_explodes_killing_what_stands_near_and_hurting_the_REX_once()
	{
		PlayerPrefs.SetInt("W1U1", 3);
		GameObject barrel = null;
		Animator near1 = null, near2 = null, far = null;
		simple_play_REX rex = null;
		Engine.BuildScene(() =>
		{
			barrel = Barrel();
			// The barrel stands at (0,0,10): near1 is 3 m from it, near2 about 4.6 m, far 10 m.
			near1 = Enemy("Respawn", new Vector3(3, 0, 10));
			near2 = Enemy("Respawn", new Vector3(-4, 1, 12));
			far = Enemy("Respawn", new Vector3(20, 0, 10));
		});
		// REX is placed at (0,1,13), about 3.2 m from the barrel, tagged Special_target with a
		// BODYREX body and given a rex_glow.
		GameObject rexRoot = Scenes.Dino<simple_play_REX>(new Vector3(0, 1, 13), r => { r.gameObject.tag = "Enemy"; Engine.Wire(r.gameObject.AddComponent<rex_glow>()); }, name: "REX", body: "BODYREX", tag: "Special_target");
		rex = rexRoot.GetComponent<simple_play_REX>();
		rex.health_box.SetActive(false);
		Weapon_CORTA gun = Scenes.Gun<Weapon_CORTA>();
		Run(0.1f);
		TCKInput.SetButton("fireBtn", true);
		Run(0.04f);
		// The keg's Animator starts disabled, so finding it enabled with Explode set shows the
		// shot set the barrel off.
		Assert.True(barrel.transform.parent.GetComponent<Animator>().enabled);
		Assert.True(barrel.transform.parent.GetComponent<Animator>().GetBool("Explode"));
		Assert.False(barrel.activeSelf);
		Assert.True(near1.GetBool("die_two") && near2.GetBool("die_two"));
		Assert.Equal(0f, near1.speed);
		Assert.False(far.GetBool("die_two"));
		Assert.True(rex.health_box.activeSelf);
		// The blast takes 0.02 off the REX health bar without setting either REX explosion flag;
		// the next shotgun shot, 2 s later, takes 4/24 more.
		Assert.Equal(0.98f, rex.health.transform.localScale.x, 4);
		Assert.False(rex_glow.REX_PLOSION || simple_play_REX.rexplosion);
		// Hits reach 2, one double kill is counted, the shotgun's barrel double-kill flag is set
		// and a doublekill_text clone appears.
		Assert.Equal((2, 1), (stage_manager.HITS_wave_n, stage_manager.DOUBLEKILL_wave_n));
		Assert.True(Weapon_CORTA.doublekill_BARREL_SG);
		Assert.Contains(Object.FindObjectsOfType(typeof(Transform)), t => t.name == "doublekill_text(Clone)");
		TCKInput.SetButton("fireBtn", false);
		Run(2f);
		Tap("fireBtn");
		Assert.Equal(0.98f - 4 / 24f, rex.health.transform.localScale.x, 4);
	}

	[Fact]
	public void An_M1_barrel_that_kills_one_dinosaur_counts_no_double_kill()
	{
		GameObject barrel = null;
		Engine.BuildScene(() =>
		{
			barrel = Barrel();
			Enemy("Respawn", new Vector3(3, 0, 10));
		});
		Scenes.Gun<weapon_anim>(g => { g.m1_reload = new AudioClip(); g.m1_reload_slow = new AudioClip(); });
		Run(0.1f);
		TCKInput.SetButton("fireBtn", true);
		Run(0.2f);
		Assert.False(barrel.activeSelf);
		// With one dinosaur near the barrel the M1's shot gives one hit and no double kill.
		Assert.Equal((1, 0), (stage_manager.HITS_wave_n, stage_manager.DOUBLEKILL_wave_n));
	}

	// A barrel 10 m down the gun's line, on its keg whose Animator explodes it.
	static GameObject Barrel()
	{
		var keg = new GameObject("barrel_keg");
		keg.transform.position = new Vector3(0, 0, 10);
		keg.AddComponent<Animator>().enabled = false;
		return Scenes.Box("barrel", keg.transform, Vector3.zero);
	}

	/// <summary>
	/// A bare dinosaur with the given tag; its Animator's die_two flag and speed show the blast
	/// reached it.
	/// </summary>
	static Animator Enemy(string tag, Vector3 at)
	{
		var dino = new GameObject("compsog") { tag = tag };
		dino.transform.position = at;
		events_raptor events = dino.AddComponent<events_raptor>();
		events.raptor = dino.AddComponent<Animator>();
		return events.raptor;
	}

	[Fact]
	public void The_barrels_range_shows_its_upgrade()
	{
		// With UPG_13_EXPLO at 2 the third shockwave ring shows, arrow and target stay hidden and
		// the component removes itself.
		PlayerPrefs.SetInt("UPG_13_EXPLO", 2);
		barrel_RANGE_shockwave range = Build<barrel_RANGE_shockwave>(r => { foreach (GameObject g in r.barrel_range_shockwaves) g.SetActive(false); }, count: 4);
		GameObject[] waves = range.barrel_range_shockwaves;
		Run(0.1f);
		Assert.True(waves[2].activeSelf && !waves[1].activeSelf);
		Assert.False(range.arrow_barrel.activeSelf || range.target_barrel.activeSelf);
		Assert.True(range == null);
	}
}

public class CrosshairTests : Host
{
	[Fact]
	public void The_gamepad_moves_the_crosshair_inside_the_screens_margins()
	{
		// axisY is left null while J1_A2 is driven, and the crosshair still moves in y.
		load_gamepad.axisX = "J1_A3";
		load_gamepad.axisY = null;
		move_bullseye aim = Build<move_bullseye>();
		Run(0.1f);
		// Starting at (480,540), full stick moves about 200 units a second: after 0.5 s x is near
		// 580 and y near 440, and the right-eye copy stays 960 to the right.
		Assert.Equal(new Vector3(480, 540, 0), aim.bullseye.transform.position);
		Input.SetAxis("J1_A3", 1f);
		Input.SetAxis("J1_A2", 1f);
		Run(0.5f);
		Assert.InRange(aim.bullseye.transform.position.x, 575f, 585f);
		Assert.InRange(aim.bullseye.transform.position.y, 435f, 445f);
		Assert.Equal(aim.bullseye.transform.position.x + 960, aim.bullseye_RIGHT.transform.position.x);
		Run(5f);
		// After 5 s more it stops at the margins, near x 862 and y 97.
		Assert.InRange(aim.bullseye.transform.position.x, 860f, 865f);
		Assert.InRange(aim.bullseye.transform.position.y, 95f, 100f);

		target3D target = Build<target3D>();
		Run(1f);
		// target3D follows to about (0.2, -0.2).
		Assert.InRange(target.transform.position.x, 0.19f, 0.21f);
		Assert.InRange(target.transform.position.y, -0.21f, -0.19f);
	}
}

public class WeaponPreviewTests : Host
{
	weapon_preview Preview() => Build<weapon_preview>(p =>
	{
		p.gameObject.AddComponent<Camera>();
		p.target.AddComponent<Animation>();
		// Two pump clips are given; fire plays fire and then the next pump clip, advancing
		// pumpnumber to 1.
		p.pumplist = new[] { new AnimationClip { name = "pump1" }, new AnimationClip { name = "pump2" } };
	});

	[Fact]
	public void The_draw_holster_and_run_buttons_play_their_clips_and_keep_them()
	{
		weapon_preview preview = Preview();
		Animation anim = preview.target.GetComponent<Animation>();
		Run(0.1f);
		// The label has a trailing space; the first press holsters with a field of view of 50, the
		// second draws, and idle follows about 1.4 s later.
		GUI.Click("draw/holster ");
		Run(0.02f);
		Assert.False(preview.drawed);
		Assert.Equal("holster", anim.played.Last());
		Assert.Equal(50f, preview.GetComponent<Camera>().fieldOfView);
		GUI.Click("draw/holster ");
		Run(0.02f);
		Assert.True(preview.drawed);
		Assert.Equal("draw", anim.played.Last());
		Run(1.4f);
		Assert.Equal("idle", anim.played.Last());
		GUI.Click("run");
		Run(0.02f);
		Assert.Equal("running", anim.played.Last());
	}

	[Fact]
	public void Fire_reload_and_aiming_play_their_clips()
	{
		weapon_preview preview = Preview();
		Animation anim = preview.target.GetComponent<Animation>();
		preview.StartCoroutine(preview.fire());
		Run(0.4f);
		Assert.Equal(new[] { "fire", "pump1" }, anim.played.ToArray());
		Assert.Equal(1, preview.pumpnumber);
		Run(0.8f);
		Assert.Equal("idle", anim.played.Last());
		preview.reload();
		Assert.Equal("reloadCycle", anim.played.Last());
		// The first aimInOut zooms in and zoomStart is set by 0.6 s; a second call plays aimOut
		// with zoomIn and unZoom set.
		preview.StartCoroutine(preview.aimInOut());
		Assert.False(preview.zoomIn);
		Run(0.6f);
		Assert.True(preview.zoomStart);
		preview.StartCoroutine(preview.aimshot());
		Assert.Equal("aimPump", anim.played.Last());
		preview.StartCoroutine(preview.aimInOut());
		Assert.True(preview.zoomIn && preview.unZoom);
		Assert.Equal("aimOut", anim.played.Last());
	}
}

public class DebrisTests : Host
{
	[Fact]
	public void Debris_arcs_fall_and_remove_themselves()
	{
		// A fixed seed makes the random arcs repeat from run to run.
		Random.InitState(3);
		parabolic_lorvotia arc = Build<parabolic_lorvotia>(a => a.transform.position = new Vector3(0, 5, 0));
		parabolic_rigidbody chunk = Build<parabolic_rigidbody>(c => c.gameObject.AddComponent<Rigidbody>());
		Run(0.3f);
		// The arc first rises above its start at 5, is below -1 by 3.3 s and is gone by 8.3 s; the
		// rigidbody chunk leaves at 150 or more upward with its trail on and is gone by 18.3 s.
		Assert.True(arc.transform.position.y > 5f);
		Assert.True(chunk.GetComponent<Rigidbody>().velocity.y >= 150f);
		Assert.True(chunk.estela.gameObject.activeSelf);
		Run(3f);
		Assert.True(arc.transform.position.y < -1f);
		Run(5f);
		Assert.True(arc == null);
		Run(10f);
		Assert.True(chunk == null);
	}

	[Fact]
	public void The_pickup_shows_from_42_to_47_seconds_and_the_bounds_hide_after_5()
	{
		weapon_pickup_demo pickup = Build<weapon_pickup_demo>(p => p.pickup_M1.SetActive(false));
		bounds_off bounds = Build<bounds_off>();
		// Run totals: the bounds hide between 4.9 and 5.1 s, and the pickup is on at 42.1 and 47.1
		// s and off at 47.4 s.
		Run(4.9f);
		Assert.True(bounds.gameObject.activeSelf);
		Run(0.2f);
		Assert.False(bounds.gameObject.activeSelf);
		Run(37f);
		Assert.True(pickup.pickup_M1.activeSelf);
		Run(5f);
		Assert.True(pickup.pickup_M1.activeSelf);
		Run(0.3f);
		Assert.False(pickup.pickup_M1.activeSelf);
	}
}
