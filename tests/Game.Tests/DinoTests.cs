/*
 * Drives the dinosaur scripts through the host's engine and checks what a player would see. Hits
 * sent as messages shrink health bars and set deaths, animation events set and clear Animator
 * bools and load death controllers, attacks and reticles hurt the player, and effects, shadows and
 * projectiles change over time. Each class derives from Host, whose constructor calls Engine.Reset
 * and clears PlayerPrefs; the constructors here then reset the game's static fields, which would
 * otherwise carry over from test to test. Scenes come from Build, Part or Scenes.Dino, time passes
 * only through Run, and Run fails the test if a script threw during those frames.
 */
using System;
using Object = UnityEngine.Object;
using Random = UnityEngine.Random;
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>
/// xUnit runs each InlineData row as its own test on a new instance, so the constructor's resets
/// run before every row.
/// </summary>
public class DinoHitTests : Host
{
	public DinoHitTests()
	{
		// HITS_wave_n, rexdie and rexplosion are static, so a value left by an earlier test would
		// carry over; they are set here for each test.
		stage_manager.HITS_wave_n = 0;
		// The base Host constructor runs first and calls PlayerPrefs.DeleteAll, so this setting
		// comes afterwards and holds for the test; the spino test replaces it with weapon 2.
		PlayerPrefs.SetInt("current_weapon", 1);
		REX_Fighting_Manager.rexdie = false;
		simple_play_REX.rexplosion = false;
	}

	// As the weapons hit a body: "Continuar_animacion", then "Continuar" with an int damage.
	static void Hit(GameObject root, object damage)
	{
		root.SendMessage("Continuar_animacion");
		// A null damage sends Continuar with no argument; the REX and spino tests hit this way,
		// and the loss they measure follows the upgrade level they set in PlayerPrefs.
		if (damage == null) root.SendMessage("Continuar"); else root.SendMessage("Continuar", damage);
	}

	/// <summary>
	/// Each row names the play script, its events script, the Animator bool that marks death and
	/// the number of damage-2 hits that kill: nine for the STEGOFLESH, two for the ptera, three or
	/// four for the rest.
	/// </summary>
	[Theory]
	[InlineData(typeof(simple_RAPTOR_SG), typeof(events_raptor), "die_two", 3)]
	[InlineData(typeof(simple_RAPTOR_metra), typeof(events_raptor), "die_two", 3)]
	[InlineData(typeof(simple_play_triceratops), typeof(events_triceratops), "die", 4)]
	[InlineData(typeof(simple_play_STEGOFLESH), typeof(events_STEGO_root), "die", 9)]
	[InlineData(typeof(simple_PLAY_dilo_FLESH), typeof(events_dilophosaurus), "die", 3)]
	[InlineData(typeof(simple_PLAY_ptera), typeof(events_PT_baby_LOW), "die_two", 2)]
	public void The_weapons_int_damage_shrinks_the_bar_and_the_last_hit_kills(Type script, Type events, string death, int hits)
	{
		GameObject dino = Scenes.Dino(Vector3.zero, new[] { script, events });
		Component s = dino.GetComponent(script);
		// The scripts hold the bar differently and share no type, so reflection is used: a
		// health_rex field gives that GameObject's transform, otherwise the first entry of the
		// List<SpriteRenderer> named health is read.
		var barField = script.GetField("health_rex");
		Transform bar = barField != null ? ((GameObject)barField.GetValue(s)).transform
			: ((System.Collections.Generic.List<SpriteRenderer>)script.GetField("health").GetValue(s))[0].transform;
		Animator anim = dino.GetComponent<Animator>();
		// A tenth of a second of frames lets the scripts start before the first hit arrives.
		Run(0.1f);
		Hit(dino, 2);
		// After one hit and half a second the bar must be neither full nor gone, and health_box
		// must be shown.
		Run(0.5f);
		Assert.InRange(bar.localScale.x, 0.01f, 0.99f);
		Assert.True(((GameObject)script.GetField("health_box").GetValue(s)).activeSelf);
		// The loop adds hits − 2 more hits, so with the one below the total is exactly hits: for 3
		// it runs once, for 2 not at all, for 9 seven times; death must not be set before the
		// final hit.
		for (int i = 1; i < hits - 1; i++) { Hit(dino, 2); Run(0.5f); }
		Assert.False(anim.GetBool(death));
		Hit(dino, 2);
		Run(0.5f);
		Assert.True(anim.GetBool(death));
	}

	[Theory]
	[InlineData(typeof(simple_RAPTOR_SG))]
	[InlineData(typeof(simple_RAPTOR_metra))]
	public void A_head_hit_shrinks_the_raptors_bar_and_the_next_body_hit_takes_from_there(Type script)
	{
		GameObject dino = Scenes.Dino(Vector3.zero, new[] { script, typeof(events_raptor) });
		Transform bar = ((System.Collections.Generic.List<SpriteRenderer>)script.GetField("health").GetValue(dino.GetComponent(script)))[0].transform;
		Run(0.1f);
		// Continuar_hit_head2 with 2 must take more than a body hit: the bar falls to 0.5–0.65,
		// and one body hit of 2 then brings it to 0.01–0.2, so it counts down from the head hit's
		// level rather than from full.
		dino.SendMessage("Continuar_hit_head2", 2);
		Run(0.5f);
		Assert.InRange(bar.localScale.x, 0.5f, 0.65f);
		Hit(dino, 2);
		Run(0.5f);
		Assert.InRange(bar.localScale.x, 0.01f, 0.2f);
	}

	[Theory]
	[InlineData(typeof(Simple_play_RAPTOR), typeof(events_raptor), "die_two")]
	[InlineData(typeof(simple_play_STEGO4), typeof(events_STEGO4), "die")]
	[InlineData(typeof(simple_play_DILOPHO), typeof(events_dilophosaurus), "die")]
	[InlineData(typeof(simple_play_audio_ptero), typeof(events_PT_baby_LOW), "die")]
	public void The_hit_counters_die_when_their_hits_run_out(Type script, Type events, string death)
	{
		GameObject dino = Scenes.Dino(Vector3.zero, new[] { script, events });
		Animator anim = dino.GetComponent<Animator>();
		Run(0.1f);
		// No frames run between hits: these scripts count each message as it arrives, and the test
		// expects the death bool on exactly the third.
		Hit(dino, 2);
		Hit(dino, 2);
		Assert.False(anim.GetBool(death));
		Hit(dino, 2);
		Assert.True(anim.GetBool(death));
	}

	[Fact]
	public void A_head_hit_counts_twice()
	{
		GameObject stego = Scenes.Dino(Vector3.zero, new[] { typeof(simple_play_STEGO4), typeof(events_STEGO4) });
		Animator anim = stego.GetComponent<Animator>();
		Run(0.1f);
		Hit(stego, 2);
		// With hit_head set on the Animator before the second hit, two hits kill where the
		// counters otherwise need three, so the head hit counts twice.
		anim.SetBool("hit_head", true);
		Hit(stego, 2);
		Assert.True(anim.GetBool("die"));
	}

	[Fact]
	public void The_REX_loses_health_by_the_weapons_upgrade_and_dies_with_its_leg_effect()
	{
		// W1U1 at 3 with weapon 1 sets the REX's loss per hit: the first hit leaves the bar at
		// about 0.83, one sixth gone, and six hits in all (one, four, one) kill it.
		PlayerPrefs.SetInt("W1U1", 3);
		// legleft is the static flag that Enable_Rextarget_legs sets; with it true, the death is
		// expected to hide disa_target_sprite and show disa_target_sprite2.
		simple_play_REX.legleft = true;
		GameObject rex = Scenes.Dino(Vector3.zero, new[] { typeof(simple_play_REX), typeof(events_REX) }, name: "REX");
		simple_play_REX r = rex.GetComponent<simple_play_REX>();
		r.rex_target_destroyed_fx.SetActive(false);
		Run(0.1f);
		Hit(rex, null);
		Assert.InRange(r.health.transform.localScale.x, 0.82f, 0.84f);
		// The hit must set the static REX_GLOW that rex_glow reads.
		Assert.True(rex_glow.REX_GLOW);
		for (int i = 0; i < 4; i++) Hit(rex, null);
		Assert.False(REX_Fighting_Manager.rexdie);
		Hit(rex, null);
		Assert.True(REX_Fighting_Manager.rexdie);
		Assert.True(rex.GetComponent<Animator>().GetBool("die"));
		Assert.False(r.disa_target_sprite.activeSelf);
		Assert.True(r.disa_target_sprite2.activeSelf);
		// Exactly one object whose name ends in (Clone) may exist, and its parent must be
		// disappear_target; Single throws if there are none or several.
		Assert.Equal(r.disappear_target.transform, Object.FindObjectsOfType(typeof(Transform)).Cast<Transform>().Single(t => t.name.EndsWith("(Clone)")).parent);
	}

	[Fact]
	public void The_spino_loses_health_by_the_weapons_upgrade_and_dies()
	{
		// Weapon 2 with W2U1 at 5 takes a quarter per hit: one hit leaves exactly 0.75 and three
		// more, four in all, kill. On death the Animator speed is 0 and the box, collision and
		// rotating target are hidden.
		PlayerPrefs.SetInt("current_weapon", 2);
		PlayerPrefs.SetInt("W2U1", 5);
		GameObject spino = Scenes.Dino(Vector3.zero, new[] { typeof(simple_play_spino), typeof(events_spino) }, name: "spino");
		simple_play_spino s = spino.GetComponent<simple_play_spino>();
		Run(0.1f);
		Hit(spino, null);
		Assert.Equal(0.75f, s.health_bar.transform.localScale.x);
		Assert.True(s.health_glow.activeSelf);
		for (int i = 0; i < 3; i++) Hit(spino, null);
		Assert.True(spino.GetComponent<Animator>().GetBool("die"));
		Assert.Equal(0f, spino.GetComponent<Animator>().speed);
		Assert.False(s.health_box.activeSelf || s.spino_collision.activeSelf || s.target_rota.activeSelf);
	}

	[Fact]
	public void The_glow_lights_on_a_hit_and_goes_out()
	{
		// The glow starts hidden; setting the static REX_GLOW does what a REX hit does in the REX
		// test. Within 0.1 s the glow must show and the flag be cleared, and by 0.3 s the glow is
		// hidden again.
		rex_glow glow = Build<rex_glow>(g => g.glow.SetActive(false));
		rex_glow.REX_GLOW = true;
		Run(0.1f);
		Assert.True(glow.glow.activeSelf);
		Assert.False(rex_glow.REX_GLOW);
		Run(0.2f);
		Assert.False(glow.glow.activeSelf);
	}
}

public class DinoStateTests : Host
{
	/// <summary>
	/// Builds a dinosaur with only the events script and sends the named animation events in order,
	/// so the last name is the state under test and the earlier ones set up what came before.
	/// </summary>
	static Animator States(Type events, params string[] calls)
	{
		GameObject dino = Scenes.Dino(Vector3.zero, new[] { events });
		foreach (string call in calls) dino.SendMessage(call);
		return dino.GetComponent<Animator>();
	}

	/// <summary>
	/// Each row gives the state event and the one sent before it; after both, only the later bool
	/// holds. laydown is the one event whose bool has another name, lay_down.
	/// </summary>
	[Theory]
	[InlineData(typeof(events_raptor), "run", "walk")]
	[InlineData(typeof(events_TREX), "roar", "walk")]
	[InlineData(typeof(events_triceratops), "angry", "walk")]
	[InlineData(typeof(events_spino), "eat", "walk")]
	[InlineData(typeof(events_compsognathus), "look", "run")]
	[InlineData(typeof(events_dilophosaurus), "eat", "run")]
	[InlineData(typeof(events_STEGO4), "run", "walk")]
	[InlineData(typeof(Events_STEGO_island), "laydown", "walk")]
	[InlineData(typeof(events_PT_baby_LOW), "soar", "fly")]
	[InlineData(typeof(events_piranha), "attack", "hit")]
	public void A_state_event_sets_its_bool_and_clears_the_previous_one(Type events, string state, string before)
	{
		Animator anim = States(events, before, state);
		Assert.True(anim.GetBool(state == "laydown" ? "lay_down" : state));
		Assert.False(anim.GetBool(before));
	}

	[Theory]
	[InlineData(typeof(events_raptor), "die_two", "raptor_die_bools")]
	[InlineData(typeof(events_triceratops), "die", "death_trike")]
	[InlineData(typeof(events_compsognathus), "die", "deathfall_compsog")]
	[InlineData(typeof(events_dilophosaurus), "die", "death_dilopho")]
	[InlineData(typeof(events_dilophosaurus), "die_two", "death_dilopho")]
	[InlineData(typeof(events_piranha), "die_two", "death_piranha")]
	public void A_death_loads_its_death_controller(Type events, string death, string controller)
	{
		Animator anim = States(events, death);
		Assert.True(anim.GetBool(death));
		// Resources.Load returns a controller named by its path, so the controller's name shows
		// which path the death loaded; both dilophosaurus deaths load the same one.
		Assert.Equal(controller, anim.runtimeAnimatorController.name);
	}

	[Fact]
	public void The_root_stego_and_REX_events_add_to_their_bools_and_switch_their_weak_points()
	{
		// The root stego's events add bools without clearing earlier ones, and its die_two sets
		// die; a dead STEGO4 ignores a later walk.
		Animator stego = States(typeof(events_STEGO_root), "walk", "run", "die_two");
		Assert.True(stego.GetBool("walk") && stego.GetBool("run") && stego.GetBool("die"));
		Animator dead = States(typeof(events_STEGO4), "die", "walk");
		Assert.False(dead.GetBool("walk"));

		GameObject rex = Scenes.Dino(Vector3.zero, new[] { typeof(events_REX) });
		events_REX e = rex.GetComponent<events_REX>();
		// Enable_Rextarget_legs shows the left-leg target and sets legleft; Disable_Rextarget_legs
		// hides it and clears legleft, while the right-leg target, enabled separately, stays
		// shown.
		rex.SendMessage("Enable_Rextarget_legs");
		Assert.True(e.Rex_target.activeSelf && simple_play_REX.legleft);
		rex.SendMessage("Enable_Rextarget_leg_RIGHT");
		rex.SendMessage("Disable_Rextarget_legs");
		Assert.True(e.Rex_target_leg_right.activeSelf && !e.Rex_target.activeSelf);
		Assert.False(simple_play_REX.legleft);
		GameObject spino = Scenes.Dino(Vector3.zero, new[] { typeof(events_spino) });
		spino.SendMessage("Disable_Spino_target");
		Assert.False(spino.GetComponent<events_spino>().Spino_target.activeSelf);
		// Seguir clears the hit bool that hit set.
		spino.SendMessage("hit");
		spino.SendMessage("Seguir");
		Assert.False(spino.GetComponent<Animator>().GetBool("hit"));
	}

	[Fact]
	public void The_piranha_shocks_the_water_and_its_circles_play_the_splash()
	{
		// The piranha sits at z = 5 with its shock template hidden; within 0.02 s a shown clone is
		// expected 1.2 above it, and by 2.12 s it is destroyed, so it compares equal to null.
		GameObject piranha = Scenes.Dino(new Vector3(0, 0, 5), new[] { typeof(events_piranha) }, root => root.GetComponent<events_piranha>().piranha_shock.SetActive(false));
		Run(0.02f);
		Transform shock = Object.FindObjectsOfType(typeof(Transform)).Cast<Transform>().Single(t => t.name == "piranha_shock(Clone)");
		Assert.Equal(new Vector3(0, 1.2f, 5), shock.position);
		Assert.True(shock.gameObject.activeSelf);
		Run(2.1f);
		Assert.True(shock == null);

		events_piranha_circulos circles = Build<events_piranha_circulos>(c => { c.gameObject.AddComponent<AudioSource>(); c.piragira = new AudioClip(); });
		Run(0.02f);
		// Play_Hunde must put piragira on the AudioSource and play it.
		circles.SendMessage("Play_Hunde");
		Assert.Same(circles.piragira, circles.GetComponent<AudioSource>().clip);
		Assert.True(circles.GetComponent<AudioSource>().isPlaying);
	}

	[Fact]
	public void The_fireball_explodes_when_hit_and_goes_out_three_seconds_later_and_the_skull_resets()
	{
		events_fireball ball = Build<events_fireball>(f =>
		{
			// The explosion starts hidden so that the hit is seen to show it.
			f.explosion_PS = Part<ParticleSystem>("explosion");
			f.explosion_PS.gameObject.SetActive(false);
			f.spikes_hit = Part<ParticleSystem>("spikes_hit");
			f.humo = Part<ParticleSystem>("humo");
		});
		Run(0.1f);
		// A hit of 3 shows the explosion and hides the smoke and apagar_hit; the fireball is still
		// shown 2.8 s later and hidden by 3.2 s, three seconds after the hit.
		ball.SendMessage("Continuar", 3);
		Assert.True(ball.explosion_PS.gameObject.activeSelf);
		Assert.False(ball.humo.gameObject.activeSelf || ball.apagar_hit.activeSelf);
		Run(2.8f);
		Assert.True(ball.fireball.activeSelf);
		Run(0.4f);
		Assert.False(ball.fireball.activeSelf);

		// skullshot_off must clear the skull_shot bool set here before the scene starts.
		events_skull skull = Build<events_skull>(s => s.gameObject.AddComponent<Animator>().SetBool("skull_shot", true));
		Run(0.1f);
		skull.SendMessage("skullshot_off");
		Assert.False(skull.GetComponent<Animator>().GetBool("skull_shot"));
	}
}

public class DinoAttackTests : Host
{
	/// <summary>
	/// player_been_hit and lives_n are static game state, reset so each test starts with an unhurt
	/// player and five lives.
	/// </summary>
	public DinoAttackTests() { blood_corner_on.player_been_hit = false; stage_manager.lives_n = 5; }

	[Fact]
	public void The_stegosaurus_spikes_hurt_the_player_three_tenths_later()
	{
		GameObject stego = Scenes.Dino(new Vector3(0, 0, 10), new[] { typeof(events_STEGO4) }, root =>
		{
			events_STEGO4 e = root.GetComponent<events_STEGO4>();
			// The spike object gets a ParticleSystem and every listed part starts hidden, so the
			// test sees just what the events show.
			e.spikes_PS = e.spikeGO.AddComponent<ParticleSystem>();
			e.spikes_hit = Part<ParticleSystem>("spikes_hit");
			foreach (GameObject g in new[] { e.spikeGO, e.spike_bloodGO, e.spike_bloodGO2, e.blood_corner, e.target_tail, e.tail_collider }) g.SetActive(false);
		});
		events_STEGO4 events = stego.GetComponent<events_STEGO4>();
		Run(0.1f);
		// While the tail target is off, Spikes spawns nothing under apunta_spikes; after
		// enable_target_tail it spawns three children and body_target_off is hidden.
		stego.SendMessage("Spikes");
		Assert.Empty(events.apunta_spikes.transform.Cast<Transform>());
		stego.SendMessage("enable_target_tail");
		Assert.True(events.target_tail.activeSelf && events.tail_collider.activeSelf);
		Assert.False(events.body_target_off.activeSelf);
		stego.SendMessage("Spikes");
		Assert.Equal(3, events.apunta_spikes.transform.childCount);
		// The player is hurt between 0.2 and 0.4 s after the spikes, three tenths by the test's
		// name, and blood_corner is then shown.
		Run(0.2f);
		Assert.False(blood_corner_on.player_been_hit);
		Run(0.2f);
		Assert.True(blood_corner_on.player_been_hit && events.blood_corner.activeSelf);

		stego.SendMessage("disable_target_tail");
		Assert.False(events.target_tail.activeSelf);
		Assert.True(stego.GetComponent<Animator>().GetBool("tail_off"));
		// slow_tail_on drops the Animator speed to 0.1; half a second later it is back between 1
		// and 1.1 and tail_off is cleared.
		stego.SendMessage("slow_tail_on");
		Assert.Equal(0.1f, stego.GetComponent<Animator>().speed);
		Run(0.5f);
		Assert.InRange(stego.GetComponent<Animator>().speed, 1f, 1.1f);
		Assert.False(stego.GetComponent<Animator>().GetBool("tail_off"));
	}

	[Fact]
	public void The_dilophosaurus_spit_poisons_the_player_only_while_it_frills()
	{
		// The stage manager holds the player's health bar that the spit is measured on; its arrays
		// get three entries each and two intro lengths of 10 s.
		stage_manager stage = Build<stage_manager>(s => s.duracion_intros = new System.Collections.Generic.List<float> { 10f, 10f }, count: 3);
		GameObject dilo = Scenes.Dino(new Vector3(0, 0, 10), new[] { typeof(events_DILOPHO_compog) }, root =>
		{
			events_DILOPHO_compog e = root.GetComponent<events_DILOPHO_compog>();
			e.frill = Part<Animator>("frill");
			e.frill.gameObject.AddComponent<AudioSource>();
			e.spit_particles.AddComponent<ParticleSystem>();
		});
		// stage_man is set after the scene is built, pointing the dilophosaurus at this stage
		// manager.
		dilo.GetComponent<events_DILOPHO_compog>().stage_man = stage.gameObject;
		Run(0.1f);
		dilo.SendMessage("frillear_on");
		Assert.True(dilo.GetComponent<events_DILOPHO_compog>().frill.GetBool("frillear"));
		// Without attack_frill the spit left the bar full; with it one spit takes about a fifth,
		// leaving 0.78–0.81.
		dilo.SendMessage("Spit");
		Run(0.5f);
		Assert.Equal(1f, stage.Player_Health_Bar.transform.localScale.x);
		dilo.GetComponent<Animator>().SetBool("attack_frill", true);
		dilo.SendMessage("Spit");
		Run(0.5f);
		Assert.InRange(stage.Player_Health_Bar.transform.localScale.x, 0.78f, 0.81f);
	}
}

public class DoubleKillTests : Host
{
	public DoubleKillTests()
	{
		// The double-kill counter, its timer and repeat flag and both barrel flags are static and
		// reset for each row.
		stage_manager.DOUBLEKILL_wave_n = 0;
		stage_manager.doublekill_timer = 5f;
		stage_manager.doublekill_repeat = false;
		Weapon_CORTA.doublekill_BARREL_SG = false;
		weapon_anim.doublekill_BARREL = false;
		PlayerPrefs.SetInt("current_weapon", 1);
	}

	[Theory]
	[InlineData(typeof(simple_play_compsog), "compog_muerto")]
	[InlineData(typeof(simple_play_piranha), "piranha_muerta")]
	[InlineData(typeof(simple_ptero_baby_audio), "ptero_baby_muerto")]
	public void A_second_death_within_eight_tenths_is_a_double_kill(Type script, string death)
	{
		Build<stage_manager>(s => s.duracion_intros = new System.Collections.Generic.List<float> { 10f, 10f }, count: 3);
		// Two of the same dinosaur, the second at x = 5, each with its doublekill_text template
		// hidden.
		GameObject first = Scenes.Dino(Vector3.zero, new[] { script }, root => ((GameObject)script.GetField("doublekill_text").GetValue(root.GetComponent(script))).SetActive(false));
		GameObject second = Scenes.Dino(new Vector3(5, 0, 0), new[] { script }, root => ((GameObject)script.GetField("doublekill_text").GetValue(root.GetComponent(script))).SetActive(false));
		Run(0.1f);
		first.SendMessage(death);
		Run(0.5f);
		// The second death comes 0.5 s after the first, inside the window, and counts one double
		// kill; the text clone is expected 2 above the second dinosaur, at (5, 2, 0).
		second.SendMessage(death);
		Assert.Equal(1, stage_manager.DOUBLEKILL_wave_n);
		Transform text = Object.FindObjectsOfType(typeof(Transform)).Cast<Transform>().Single(t => t.name == "doublekill_text(Clone)");
		Assert.Equal(new Vector3(5, 2, 0), text.position);
		Run(1f);
		// A death 1 s later is outside the window and adds nothing; 2.1 s after the double kill
		// the text clone has been destroyed.
		first.SendMessage(death);
		Assert.Equal(1, stage_manager.DOUBLEKILL_wave_n);
		Run(1.1f);
		Assert.True(text == null);
	}
}

public class ReticleTests : Host
{
	/// <summary>
	/// Resets the static player and REX state that the reticles read.
	/// </summary>
	public ReticleTests() { blood_corner_on.player_been_hit = false; stage_manager.lives_n = 5; REX_Fighting_Manager.rexdie = false; }

	// A reticle on a dinosaur at `at`, the player's camera (lookat) at the origin.
	static target_look_at Reticle(Vector3 at)
	{
		GameObject raptor = Scenes.Dino(at, new[] { typeof(events_raptor) });
		return Build<target_look_at>(t =>
		{
			// The reticle gets the renderer and audio it fades and plays; the raptor's Animator
			// serves as both kill animators, and its collider lets the test see it turned off.
			t.gameObject.AddComponent<SpriteRenderer>();
			t.gameObject.AddComponent<AudioSource>();
			t.target = raptor.transform;
			t.kill_by_contact_base_anim = raptor.GetComponent<Animator>();
			t.kill_by_contact_base_anim.gameObject.AddComponent<Collider>();
			t.kill_by_contact_anim = raptor.GetComponent<Animator>();
			t.blood.SetActive(false);
			t.blood_corners.SetActive(false);
		});
	}

	[Fact]
	public void Within_shooting_distance_the_reticle_appears_between_the_dinosaur_and_the_player()
	{
		PlayerPrefs.SetInt("targets", 1);
		target_look_at reticle = Reticle(new Vector3(0, 0, 30));
		Run(0.2f);
		// With the dinosaur at z = 30 and the player at the origin, the reticle is expected 10
		// units in front of it, at z = 20, visible and playing, the collider off and no death; by
		// 2.2 s its alpha is 0 or below.
		Assert.Equal(new Vector3(0, 0, 20), reticle.transform.position);
		Assert.True(reticle.GetComponent<SpriteRenderer>().color.a > 0f);
		Assert.True(reticle.GetComponent<AudioSource>().isPlaying);
		Assert.False(reticle.target.GetComponent<Collider>().enabled);
		Assert.False(reticle.kill_by_contact_anim.GetBool("die"));
		Run(2f);
		Assert.True(reticle.GetComponent<SpriteRenderer>().color.a <= 0f);
	}

	[Fact]
	public void At_contact_distance_the_dinosaur_dies_on_the_player_who_is_hurt()
	{
		// At z = 4 the dinosaur kills by contact within 0.1 s: die set, base speed 0, blood
		// corners shown, the player hit, and one child under lookat that is gone half a second
		// later.
		target_look_at reticle = Reticle(new Vector3(0, 0, 4));
		Run(0.1f);
		Assert.True(reticle.kill_by_contact_anim.GetBool("die"));
		Assert.Equal(0f, reticle.kill_by_contact_base_anim.speed);
		Assert.True(reticle.blood_corners.activeSelf);
		Assert.True(blood_corner_on.player_been_hit);
		Assert.Single(reticle.lookat.transform.Cast<Transform>());
		Run(0.5f);
		Assert.Empty(reticle.lookat.transform.Cast<Transform>());
	}

	[Fact]
	public void The_REX_and_the_ptera_daddy_hit_the_stage_manager_and_a_near_dinosaur_hurts_once()
	{
		stage_manager stage = Build<stage_manager>(s => s.duracion_intros = new System.Collections.Generic.List<float> { 10f, 10f }, count: 3);
		// target_NEAR_REX at z = 3 hurts through the stage manager: about a fifth by 0.5 s, with
		// blood shown and the camera's freq at 2.2, and another fifth by 2.5 s; once rexdie is
		// set, 2.5 s more leave the bar unchanged.
		target_NEAR_REX rex = Build<target_NEAR_REX>(r => { r.transform.position = new Vector3(0, 0, 3); r.stagemanager = stage.gameObject; r.blood.SetActive(false); });
		Run(0.5f);
		Assert.True(rex.blood.activeSelf);
		Assert.InRange(stage.Player_Health_Bar.transform.localScale.x, 0.78f, 0.81f);
		Assert.Equal(2.2f, rex.cam_animator.GetFloat("freq"));
		Run(2f);
		Assert.InRange(stage.Player_Health_Bar.transform.localScale.x, 0.58f, 0.61f);
		REX_Fighting_Manager.rexdie = true;
		Run(2.5f);
		Assert.InRange(stage.Player_Health_Bar.transform.localScale.x, 0.58f, 0.61f);

		// The ptera daddy reticle on a ptera at z = 3 must kill it within a second and bring the
		// bar down to 0.2–0.26.
		GameObject ptera = Scenes.Dino(new Vector3(0, 0, 3), new[] { typeof(events_PT_baby_LOW) });
		Build<target_look_at_ptera_daddy>(t =>
		{
			t.gameObject.AddComponent<SpriteRenderer>();
			t.gameObject.AddComponent<AudioSource>();
			t.target = ptera.transform;
			t.kill_by_contact_base_anim = t.kill_by_contact_anim = ptera.GetComponent<Animator>();
			t.stagemanager = stage.gameObject;
		});
		Run(1f);
		Assert.True(ptera.GetComponent<Animator>().GetBool("die"));
		Assert.InRange(stage.Player_Health_Bar.transform.localScale.x, 0.2f, 0.26f);

		// Target_Near at z = 2 hurts once: blood and player_been_hit are set, and the object has
		// destroyed itself within 0.1 s.
		Target_Near near = Build<Target_Near>(n => { n.transform.position = new Vector3(0, 0, 2); n.blood.SetActive(false); });
		Run(0.1f);
		Assert.True(near.blood.activeSelf && blood_corner_on.player_been_hit);
		Assert.True(near == null);
	}

	[Fact]
	public void The_REX_reticle_follows_its_target_while_enabled_and_the_billboards_face_the_player()
	{
		// The REX reticle's target starts hidden at z = 30; while the script is enabled the target
		// shows and the reticle sits at z = 20 with full alpha, and disabling the script hides the
		// target at once, with no frame run.
		Target_REX rex = Build<Target_REX>(r => { r.target.position = new Vector3(0, 0, 30); r.target.gameObject.SetActive(false); });
		// The billboard at (0, 0, 5) with minitarget_look at (5, 0, 5) must face along +x, toward
		// it.
		billboard_late_update board = Build<billboard_late_update>(b => { b.transform.position = new Vector3(0, 0, 5); b.minitarget_look.transform.position = new Vector3(5, 0, 5); });
		// The fixed tail reticle sits 10 units in front of its target at z = 15, at z = 5;
		// Play_tail_target plays its sound.
		target_lookat_FIXED tail = Build<target_lookat_FIXED>(t => { t.gameObject.AddComponent<SpriteRenderer>(); t.gameObject.AddComponent<AudioSource>(); t.target.position = new Vector3(0, 0, 15); t.stego_sfx = new AudioClip(); });
		Run(1f);
		Assert.True(rex.target.gameObject.activeSelf);
		Assert.Equal(new Vector3(0, 0, 20), rex.transform.position);
		Assert.Equal(1f, rex.target_rota.color.a);
		Assert.InRange(board.transform.forward.x, 0.99f, 1.01f);
		Assert.Equal(new Vector3(0, 0, 5), tail.transform.position);
		tail.SendMessage("Play_tail_target");
		Assert.True(tail.GetComponent<AudioSource>().isPlaying);
		rex.enabled = false;
		Assert.False(rex.target.gameObject.activeSelf);
	}
}

public class DinoSoundTests : Host
{
	[Fact]
	public void Animation_events_set_their_clips_and_the_bridge_and_jeep_bools()
	{
		// Six bridge clips and two jeep clips; Play_pisalante and Play_compsog_steps must each
		// pick the clip at index 1 and swap their bools.
		bridge_audio bridge = Build<bridge_audio>(b => b.bridge_sfx = Enumerable.Range(0, 6).Select(_ => new AudioClip()).ToArray());
		simple_play_jeep jeep = Build<simple_play_jeep>(j => j.jeep_sfx = new[] { new AudioClip(), new AudioClip() });
		simple_play_TREX trex = Build<simple_play_TREX>(t => { t.gameObject.AddComponent<AudioSource>(); });
		Run(0.1f);
		bridge.SendMessage("Play_kruje3");
		bridge.SendMessage("Play_pisalante");
		Assert.True(bridge.bridge.GetBool("pisa_alante") && !bridge.bridge.GetBool("kruje3"));
		Assert.Same(bridge.bridge_sfx[1], bridge.bridge_audiosource.clip);
		Assert.True(bridge.bridge_audiosource.isPlaying);
		jeep.SendMessage("Play_compsog_steps");
		Assert.True(jeep.jeep_reaction.GetBool("jeep_compsog") && !jeep.jeep_reaction.GetBool("jeep_reaccion"));
		Assert.Same(jeep.jeep_sfx[1], jeep.jeep_hit.clip);
		// Stop_jeep clears jeep_compsog.
		jeep.SendMessage("Stop_jeep");
		Assert.False(jeep.jeep_reaction.GetBool("jeep_compsog"));
	}

	[Fact]
	public void The_REX_eats_with_particle_clones_that_live_their_time()
	{
		// Both templates start hidden. Play_parti_corpse makes a clone scaled to 10 that is
		// destroyed by 2.2 s; Play_parti_tongue puts one clone under Tongue_parent that outlives
		// it and is gone by 3.2 s.
		simple_Rex_EAT eat = Build<simple_Rex_EAT>(e => { e.Parti_corpse.SetActive(false); e.Parti_tongue.SetActive(false); });
		Run(0.1f);
		eat.SendMessage("Play_parti_corpse");
		eat.SendMessage("Play_parti_tongue");
		Transform corpse = Object.FindObjectsOfType(typeof(Transform)).Cast<Transform>().Single(t => t.name == "Parti_corpse(Clone)");
		Assert.Equal(new Vector3(10, 10, 10), corpse.localScale);
		Assert.Single(eat.Tongue_parent.transform.Cast<Transform>());
		Run(2.1f);
		Assert.True(corpse == null);
		Assert.Single(eat.Tongue_parent.transform.Cast<Transform>());
		Run(1f);
		Assert.Empty(eat.Tongue_parent.transform.Cast<Transform>());
	}
}

public class ShadowTests : Host
{
	[Theory]
	[InlineData(typeof(shadow_conform), 0.01f)]
	[InlineData(typeof(shadow_conform_far), 0.04f)]
	[InlineData(typeof(shadow_conform_ultrafar), 0.08f)]
	[InlineData(typeof(shadow_medio_far), 0.02f)]
	public void Each_shadow_vertex_lands_on_the_ground_below_it(Type script, float offset)
	{
		// Two vertices in the mesh's local space, one over each box; they are read back after the
		// script moves them.
		Mesh mesh = new Mesh { vertices = new[] { new Vector3(-1, 0, 0), new Vector3(1, 0, 0) } };
		Engine.BuildScene(() =>
		{
			// Taking each box as two high about its centre, the left top is at 0 and the right at
			// −2; with the shadow at y = 3 the local heights are −3 and −5, plus each script's
			// offset, such as −2.99 for shadow_conform.
			Scenes.Box("ground_left", null, new Vector3(-1, -1, 0)).transform.localScale = new Vector3(1, 2, 1);
			Scenes.Box("ground_right", null, new Vector3(1, -3, 0)).transform.localScale = new Vector3(1, 2, 1);
			var shadow = new GameObject("shadow_5vertex");
			shadow.transform.position = new Vector3(0, 3, 0);
			shadow.AddComponent<MeshFilter>().mesh = mesh;
			shadow.AddComponent(script);
		});
		Run(0.05f);
		// Compared to three decimals, since the heights come from float arithmetic.
		Assert.Equal(-3f + offset, mesh.vertices[0].y, 3);
		Assert.Equal(-5f + offset, mesh.vertices[1].y, 3);
	}
}

public class ProjectileTests : Host
{
	[Fact]
	public void The_piranhas_projectile_waits_a_second_then_flies_to_its_target()
	{
		// With the target at z = 20, the projectile is still at the origin after 0.9 s and past z
		// = 1 by 1.9 s, so it waits about a second before flying.
		piranha_parabolic throw_ = Build<piranha_parabolic>(p => p.Target.position = new Vector3(0, 0, 20));
		Run(0.9f);
		Assert.Equal(Vector3.zero, throw_.Projectile.position);
		Run(1f);
		Assert.True(throw_.Projectile.position.z > 1f);
	}

	[Fact]
	public void The_stegosaurus_starts_in_place_or_on_its_root_path()
	{
		// Seeding Random makes the twenty draws repeat on every run; each build must show exactly
		// one of the two stegos, and both outcomes must appear at least once.
		Random.InitState(1);
		int inPlace = 0;
		for (int i = 0; i < 20; i++)
		{
			inplacevsroot stego = Build<inplacevsroot>(s => { s.stego_INPLACE.SetActive(false); s.stego_ROOT.SetActive(false); });
			Run(0.02f);
			Assert.True(stego.stego_INPLACE.activeSelf ^ stego.stego_ROOT.activeSelf);
			if (stego.stego_INPLACE.activeSelf) inPlace++;
		}
		Assert.InRange(inPlace, 1, 19);
	}
}
