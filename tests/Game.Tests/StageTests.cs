/*
 * Drives the stage, intro and rail-camera scripts through simulated frames and checks what they
 * leave in PlayerPrefs, in static fields and on GameObjects. Each test class first sets the
 * statics it reads, then builds its components with Build or Part, advances time with Run and
 * asserts. StageTests builds the stage with its blood overlay and enemy timer through Stage, adds
 * the player through Player, and sends the messages those scripts answer, such as hostiazo_rex,
 * poison and show_score. IntroTests follows an intro until it hands over to the stage, and
 * RailCameraTests sends the camera's animation events to the player and its motion helpers.
 */
using System.Collections.Generic;
using System.Linq;
using TouchControlsKit;
using UnityEngine;
using Xunit;

public class StageTests : Host
{
	/// <summary>
	/// The blood overlay built inside Stage, kept so the contact test can watch its blood_corner
	/// object.
	/// </summary>
	blood_corner_on blood;

	/// <summary>
	/// Static fields keep their values from one test to the next, so lives, wave, wave request,
	/// fader and game-over flags are put back to a fresh game before each test.
	/// </summary>
	public StageTests()
	{
		stage_manager.lives_n = 5;
		stage_manager.wave_n = 0;
		stage_manager.wave_up = false;
		stage_manager.fader_toggle = true;
		stage_manager.GAMEOVER_ON = false;
		MAIN_MENU_MISSIONS.menu_missions_manda = false;
		PlayerPrefs.SetString("KEY_fire", "Joystick1Button2");
	}

	// The stage as a scene tester starts it: stage_manager, the player's hit and death handling and the wave's timer.
	stage_manager Stage(int wave = 0) => Build<stage_manager>(s =>
	{
		s.wave_start_test = wave;
		s.estado = wave == 0 ? 1 : 3;
		// The wave lengths are the divisors of the duracion_partida percentage: 33.1 s survived in
		// wave 0 gives ceil(33.1 / 60 * 100) = 56, and in wave 1 ceil(33.1 / 140 * 100) = 24.
		s.w1_duracion = 60;
		s.w2_duracion = 140;
		// One intro length per wave; wave 1 takes the second, which is why duracion_intro reads 12
		// once the stage is in wave 1.
		s.duracion_intros = new List<float> { 10f, 12f };
		// Every intro, scenery and light starts hidden, so any that is active later was switched
		// on by the stage.
		foreach (GameObject g in s.intros.Concat(s.sceneries).Concat(s.lights_off)) g.SetActive(false);
		foreach (GameObject g in new[] { s.Pause_panel, s.exit_game_yes_no, s.Fader_Game, s.fader_stages.gameObject }) g.SetActive(false);
		blood = Part<blood_corner_on>("blood_corner_on");
		Engine.Wire(blood);
		// Hidden at first so that its showing after a contact can be seen.
		blood.blood_corner.SetActive(false);
		Part<enemy_time_manager>("enemy_time_manager");
	}, count: 3);

	[Fact]
	public void Start_up_keeps_the_chosen_weapon_the_sensitivities_and_the_waves_intro_scenery_and_lights()
	{
		Light sun = null;
		Engine.BuildScene(() => sun = Part<Light>("sun"));
		stage_manager stage = Stage(wave: 1);
		Run(0.1f);
		// After start-up current_weapon reads 1, and only the first weapon's object is left in
		// WEAP_active; the other two entries are null.
		Assert.Equal(1, PlayerPrefs.GetInt("current_weapon"));
		Assert.True(stage.WEAP_active[0].activeSelf);
		Assert.True(stage.WEAP_active[1] == null && stage.WEAP_active[2] == null);
		Assert.True(stage.fire_icons[0].activeSelf && stage.panel_weapon_info[0].activeSelf && !stage.panel_weapon_info[1].activeSelf);
		// The default sensitivities 0.5 and 0.4 are shown as 25 and 20, the value times 50.
		Assert.Equal((0.5f, 0.4f), (stage.slider_movement_sens.value, stage.slider_sniper_sens.value));
		Assert.Equal(("25", "20"), (stage.movement_sens_text.text, stage.sniper_sens_text.text));
		Assert.Equal(1, stage_manager.wave_n);
		Assert.True(stage.intros[1].activeSelf && stage.sceneries[1].activeSelf && stage.lights_off[1].activeSelf);
		Assert.False(stage.intros[0].activeSelf || stage.sceneries[0].activeSelf);
		Assert.Equal(1, stage.wave.GetInteger("Cam_wave"));
		Assert.False(sun.gameObject.activeSelf);
		Assert.Equal(12f, stage_manager.duracion_intro);
		Assert.Equal(1, PlayerPrefs.GetInt("BONUS1"));
	}

	[Fact]
	public void The_stage_starts_silent_and_its_sound_fades_in_without_a_pause()
	{
		Stage();
		Run(0.1f);
		Assert.InRange(AudioListener.volume, 0.01f, 0.5f);
		Run(1.9f);
		Assert.Equal(1f, AudioListener.volume);
	}

	[Fact]
	public void The_second_weapon_is_the_only_one_left()
	{
		// Weapon 2 with sensitivities 0.25 and 0.75 checks the other branch: 12.5 and 37.5 are
		// shown rounded up to 13 and 38.
		PlayerPrefs.SetInt("current_weapon", 2);
		PlayerPrefs.SetFloat("sensitivity", 0.25f);
		PlayerPrefs.SetFloat("sensitivity_sniper", 0.75f);
		stage_manager stage = Stage();
		Run(0.1f);
		Assert.True(stage.WEAP_active[1].activeSelf && stage.WEAP_active[0] == null && stage.WEAP_active[2] == null);
		Assert.True(stage.fire_icons[1].activeSelf && !stage.fire_icons[0].activeSelf);
		Assert.Equal(("13", "38"), (stage.movement_sens_text.text, stage.sniper_sens_text.text));
	}

	[Fact]
	public void The_pause_button_stops_time_the_sliders_are_kept_and_exit_goes_back_to_the_menu()
	{
		stage_manager stage = Stage();
		Run(0.1f);
		// The same hideBtn tap opens and closes the pause panel, stopping time and then restoring
		// it to 1.
		Tap("hideBtn");
		Assert.True(stage.Pause_panel.activeSelf);
		Assert.Equal(0f, Time.timeScale);
		stage.slider_movement_sens.value = 0.75f;
		// Nothing moves the sliders here, so after each value is set its display handler and its
		// save handler are called by hand, and the text and saved values are checked together.
		stage.movement_sens();
		stage.movement_sens_save();
		stage.slider_sniper_sens.value = 0.25f;
		stage.sniper_sens();
		stage.sniper_sens_save();
		Assert.Equal(("38", 0.75f, 0.25f), (stage.movement_sens_text.text, PlayerPrefs.GetFloat("sensitivity"), PlayerPrefs.GetFloat("sensitivity_sniper")));
		Tap("hideBtn");
		Assert.False(stage.Pause_panel.activeSelf);
		Assert.Equal(1f, Time.timeScale);

		stage.Exit_Game_Button();
		Assert.True(stage.exit_game_yes_no.activeSelf);
		stage.Exit_Game_NO();
		Assert.False(stage.exit_game_yes_no.activeSelf);
		stage.Exit_Game_Button();
		stage.Exit_Game_YES();
		Assert.True(stage.Fader_Game.activeSelf);
		// The exit fade takes between 1.4 and 1.6 s before MAIN_MENU loads.
		Run(1.4f);
		Assert.Null(Scene);
		Run(0.2f);
		Assert.Equal("MAIN_MENU", Scene);
		// Leaving through the exit button leaves back_from_game false, unlike the game-over path.
		Assert.False(MAIN_MENU_MISSIONS.back_from_game);
	}

	[Fact]
	public void Blows_and_poison_shrink_the_health_bar_until_the_game_is_over()
	{
		PlayerPrefs.SetInt("current_mission", 3);
		stage_manager stage = Stage();
		Run(0.1f);
		stage.SendMessage("hostiazo_rex");
		Run(0.1f);
		stage_manager.hits_energy = 2;      // a second blow while the bar still goes down adds to the first
		Run(0.6f);
		// After the rex blow and the second blow added to it, the bar sits at about 0.68 of full.
		Assert.InRange(stage.Player_Health_Bar.transform.localScale.x, 0.67f, 0.70f);
		stage.SendMessage("hostiazo_ptero");
		Run(0.8f);
		stage.SendMessage("poison");
		Run(0.5f);
		// A ptero blow and poison bring it down to about a tenth, still short of game over.
		Assert.InRange(stage.Player_Health_Bar.transform.localScale.x, 0.09f, 0.15f);
		Assert.False(stage_manager.GAMEOVER_ON);
		Run(16f);
		stage.SendMessage("hostiazo_ptero");
		Run(0.1f);
		Assert.True(stage_manager.GAMEOVER_ON);
		// The expected percentage is the enemy timer over the 60 s wave-0 length: about 18.2 s of
		// running time gives ceil(30.3) = 31, inside the asserted 30 to 32.
		int survived = Mathf.CeilToInt(enemy_time_manager.timer_static / 60f * 100);
		Assert.InRange(survived, 30, 32);
		Assert.Equal((survived, survived), (PlayerPrefs.GetInt("duracion_partida"), PlayerPrefs.GetInt("percent2")));
		Assert.True(MAIN_MENU_MISSIONS.back_from_game);
		Run(1f);
		// One second after game over both faders are up but no scene has loaded; MAIN_MENU comes
		// within the next two seconds.
		Assert.True(stage.Fader_Game.activeSelf && stage.fader_stages.gameObject.activeSelf);
		Assert.Null(Scene);
		Run(2f);
		Assert.Equal("MAIN_MENU", Scene);
		// Game over puts the lives count back to 5 and switches the touch controls off.
		Assert.Equal(5, stage_manager.lives_n);
		Assert.False(TCKInput.isActive);
	}

	[Fact]
	public void A_dinosaurs_contact_shows_the_blood_and_takes_a_life_and_the_last_one_ends_the_game()
	{
		Stage();
		Run(0.1f);
		// The contact is signalled through the static flag; within a frame the overlay shows and
		// one of the five lives is gone.
		blood_corner_on.player_been_hit = true;
		Run(0.1f);
		Assert.True(blood.blood_corner.activeSelf);
		Assert.Equal(4, stage_manager.lives_n);
		Run(1f);
		Assert.False(blood.blood_corner.activeSelf);
		Assert.False(stage_manager.GAMEOVER_ON);
		// With one life left, the next contact is the last and sets GAMEOVER_ON; the menu loads
		// about 3 s later.
		stage_manager.lives_n = 1;
		blood_corner_on.player_been_hit = true;
		Run(0.1f);
		Assert.True(stage_manager.GAMEOVER_ON);
		Run(3.1f);
		Assert.Equal("MAIN_MENU", Scene);
	}

	[Fact]
	public void After_wave_zero_the_stage_moves_on_to_wave_one()
	{
		stage_manager stage = Stage();
		Run(0.1f);
		// wave_up is the static request to advance; the stage clears it once it has moved to wave
		// 1.
		stage_manager.wave_up = true;
		Run(0.1f);
		Assert.Equal(1, stage_manager.wave_n);
		Assert.True(stage.intros[1].activeSelf && stage.sceneries[1].activeSelf);
		Assert.False(stage.intros[0].activeSelf || stage.sceneries[0].activeSelf);
		Assert.True(stage.fader_stages.gameObject.activeSelf);
		// During the change the fader_stages fader is shown and the wave camera object is off.
		Assert.False(stage.wave.gameObject.activeSelf);
		Assert.Equal(12f, stage_manager.duracion_intro);
		Assert.False(stage_manager.wave_up);
	}

	[Theory]
	[InlineData(2, 3, "MAIN_MENU")]
	[InlineData(4, 5, null)]
	public void A_finished_second_wave_raises_the_players_level_once(int level, int raised, string scene)
	{
		// Finishing wave 1 raises P1level by one; from level 2 the stage loads MAIN_MENU within a
		// second, while from level 4 no scene loads and the REX finale runs instead.
		PlayerPrefs.SetInt("CurrentPlayer", 1);
		PlayerPrefs.SetInt("P1level", level);
		Stage(wave: 1);
		Run(0.1f);
		stage_manager.wave_up = true;
		Run(1f);
		Assert.Equal(raised, PlayerPrefs.GetInt("P1level"));
		Assert.Equal(scene, Scene);
	}

	player_run_walk Player() => Build<player_run_walk>(p =>
	{
		p.gameObject.AddComponent<Animator>();
		p.gameObject.AddComponent<AudioSource>();
		p.score_GO.AddComponent<Animator>();
		// The fader, finale and weapon objects start hidden so the tests can see them come on.
		foreach (GameObject g in new[] { p.fader_canvas_game, p.REX_FINAL, p.appear_weapon }) g.SetActive(false);
	}, count: 3);

	[Theory]
	[InlineData(2, 0, 2)]
	[InlineData(3, 1, 6)]
	public void A_completed_mission_saves_its_results_and_returns_to_the_menu(int level, int wave, int completed)
	{
		PlayerPrefs.SetInt("CurrentPlayer", 1);
		PlayerPrefs.SetInt("P1level", level);
		PlayerPrefs.SetInt("current_mission", 1);
		stage_manager stage = Stage(wave);
		player_run_walk player = Player();
		player.stage_manager_for_message = stage.gameObject;
		// Run totals 30 + 1.1 + 2 = 33.1 s, which is the timer value the duracion_partida
		// assertion divides by the wave length.
		Run(30f);
		player.SendMessage("show_score");
		Assert.Equal(1, PlayerPrefs.GetInt("BONUS3"));
		Run(1.1f);
		Assert.True(player.fader_canvas_game.activeSelf);
		Run(2f);
		Assert.Equal(completed, PlayerPrefs.GetInt("last_mission_completed"));
		Assert.InRange(enemy_time_manager.timer_static, 33f, 33.3f);
		Assert.Equal(Mathf.CeilToInt(33.1f / (wave == 0 ? 60f : 140f) * 100), PlayerPrefs.GetInt("duracion_partida"));
		Assert.Equal("MAIN_MENU", Scene);
	}

	[Fact]
	public void At_level_four_the_second_wave_ends_in_the_REX_finale()
	{
		PlayerPrefs.SetInt("CurrentPlayer", 1);
		PlayerPrefs.SetInt("P1level", 4);
		PlayerPrefs.SetInt("current_mission", 10);
		stage_manager stage = Stage(wave: 1);
		player_run_walk player = Player();
		player.stage_manager_for_message = stage.gameObject;
		REX_Fighting_Manager fight = null;
		Engine.BuildScene(() => fight = Part<REX_Fighting_Manager>("REX_Fighting_Manager"));
		Run(50f);
		// The REX's death is signalled through the static rexdie after about 50 s, which becomes
		// duracion_partida_rex.
		REX_Fighting_Manager.rexdie = true;
		Run(10f);
		player.SendMessage("show_score");
		Run(3.1f);
		Assert.True(player.REX_FINAL.activeSelf && !player.REX_previo_FINAL.activeSelf);
		Assert.True(REX_Fighting_Manager.rexdie);
		Assert.Equal(4, player.REX_CAM.GetInteger("Rex_wave"));
		Assert.InRange(REX_Fighting_Manager.duracion_partida_rex, 49.9f, 50.2f);
		// The saved duration is the REX fight time halved and rounded up: 50 s gives 25.
		Assert.Equal(Mathf.CeilToInt(REX_Fighting_Manager.duracion_partida_rex / 2f), PlayerPrefs.GetInt("duracion_partida"));
		// No scene loads; the finale stays on REX_FINAL with the REX camera at Rex_wave 4.
		Assert.Null(Scene);
	}
}

public class IntroTests : Host
{
	/// <summary>
	/// Subtitles on, a 10 s intro and wave 0 are restored before each intro test, since these
	/// statics outlive a test.
	/// </summary>
	public IntroTests()
	{
		PlayerPrefs.SetInt("subtitles_yes_no", 1);
		stage_manager.duracion_intro = 10f;
		stage_manager.wave_n = 0;
	}

	[Fact]
	public void The_intro_types_its_subtitles_in_the_players_language_then_the_stage_takes_over()
	{
		PlayerPrefs.SetInt("current_mission", 3);
		PlayerPrefs.SetInt("last_played_mission", 3);
		PlayerPrefs.SetInt("LANGUAGE", 1);
		stage_manager.salta_intros_static = false;
		Intro_COMPOG intro = Build<Intro_COMPOG>(count: 2);
		Run(0.1f);
		Assert.True(intro.intro_compog.All(g => g.activeSelf) && intro.stageone.All(g => !g.activeSelf));
		// Playing the intro marks INTRO3 as seen; the skipped intro in the next test leaves INTRO4
		// at 0.
		Assert.Equal(1, PlayerPrefs.GetInt("INTRO3"));
		Run(2f);
		// With LANGUAGE 1 the Spanish lines are typed in and faded up; the line changes by 8 s.
		Assert.StartsWith("¡He salido", intro.DINO_name.text);
		Assert.True(intro.DINO_name.color.a > 0f);
		Run(6f);
		Assert.StartsWith("Si quiero", intro.DINO_name.text);
		Run(2f);
		// About 10 s in, matching duracion_intro, the intro hides itself and its objects, shows
		// the stage's and leaves the wave camera at Cam_wave 0.
		Assert.True(intro.stageone.All(g => g.activeSelf) && intro.intro_compog.All(g => !g.activeSelf));
		Assert.False(intro.gameObject.activeSelf);
		Assert.Equal(0, intro.wave.GetInteger("Cam_wave"));
	}

	[Fact]
	public void A_skipped_intro_goes_straight_to_the_stage()
	{
		PlayerPrefs.SetInt("current_mission", 4);
		PlayerPrefs.SetInt("last_played_mission", 4);
		stage_manager.salta_intros_static = true;
		// fadex_in starts hidden so its being active afterwards shows the skip turned the fader
		// on.
		intro_RAPTORS intro = Build<intro_RAPTORS>(r => r.fadex_in.SetActive(false), count: 2);
		Run(0.1f);
		Assert.True(intro.stageone.All(g => g.activeSelf));
		Assert.False(intro.gameObject.activeSelf);
		Assert.True(intro.fadex_in.activeSelf);
		// A skipped intro leaves the wave camera at Cam_wave 1, a played one at 0.
		Assert.Equal(1, intro.wave.GetInteger("Cam_wave"));
		Assert.Equal(0, PlayerPrefs.GetInt("INTRO4"));
	}

	[Fact]
	public void The_raptor_intro_of_mission_two_is_english_and_saved()
	{
		PlayerPrefs.SetInt("current_mission", 2);
		PlayerPrefs.SetInt("last_played_mission", 2);
		stage_manager.salta_intros_static = false;
		intro_RAPTORS intro = Build<intro_RAPTORS>(count: 2);
		Run(3f);
		Assert.StartsWith("Dinosaurs have", intro.DINO_name.text);
		Assert.Equal(1, PlayerPrefs.GetInt("INTRO2"));
		Run(8f);
		Assert.True(intro.stageone.All(g => g.activeSelf));
	}

	[Fact]
	public void The_intros_dinosaurs_play_their_sounds_and_leave()
	{
		// Four clips are given; Muere_raptor1 picks the one at index 1 and plays it at volume 0.2.
		Intro_REX_muerte_dinos rex = Build<Intro_REX_muerte_dinos>(r => { r.gameObject.AddComponent<AudioSource>(); r.intro_rex_kaput_dinos = new[] { new AudioClip(), new AudioClip(), new AudioClip(), new AudioClip() }; });
		rex.SendMessage("Muere_raptor1");
		Assert.Same(rex.intro_rex_kaput_dinos[1], rex.GetComponent<AudioSource>().clip);
		Assert.Equal(0.2f, rex.GetComponent<AudioSource>().volume);

		simple_compsog_intro_vulkan compsog = null;
		GameObject shadow = null;
		Engine.BuildScene(() =>
		{
			var root = new GameObject("compsog");
			compsog = Part<simple_compsog_intro_vulkan>("body", root.transform);
			compsog.gameObject.AddComponent<AudioSource>();
			Engine.Wire(compsog, 12);
			// mesh_disable hides this child together with the mesh renderer object.
			shadow = Part<Transform>("shadow_5vertex", compsog.transform).gameObject;
		});
		Run(0.1f);
		compsog.SendMessage("mesh_disable");
		Assert.False(compsog.mesh_renderer.activeSelf || shadow.activeSelf);
		compsog.SendMessage("Play_die");
		Assert.Same(compsog.compsog_sfx[1], compsog.GetComponent<AudioSource>().clip);
		compsog.SendMessage("muerte_disable");
		// muerte_disable destroys the object; the short run lets the frame end, after which
		// Unity's equality reports the destroyed component as null.
		Run(0.02f);
		Assert.True(compsog == null);
	}
}

public class RailCameraTests : Host
{
	player_run_walk Player(int weapon = 1) => Build<player_run_walk>(p =>
	{
		PlayerPrefs.SetInt("current_weapon", weapon);
		PlayerPrefs.SetString("KEY_fire", "Joystick1Button2");
		p.gameObject.AddComponent<Animator>();
		p.gameObject.AddComponent<AudioSource>();
		p.score_GO.AddComponent<Animator>();
		// Both sniper scopes and their mini targets start hidden so the zoom tests see them switch
		// on.
		foreach (GameObject g in p.minitarget_sniper.Concat(p.sniper_scope)) g.SetActive(false);
		p.appear_weapon.SetActive(false);
	}, count: 3);

	[Fact]
	public void The_camera_events_drive_the_gun_and_the_bob()
	{
		player_run_walk player = Player();
		Animator cam = player.GetComponent<Animator>();
		Run(0.1f);
		player.SendMessage("run");
		Assert.True(player.gun_anim.GetBool("running"));
		Assert.Equal(1f, cam.GetFloat("freq"));
		player.SendMessage("walk");
		Assert.False(player.gun_anim.GetBool("running"));
		Assert.Equal(0.7f, cam.GetFloat("freq"));
		// freq_side is set by hand so its decay after hide_GUN can be measured.
		cam.SetFloat("freq_side", 1f);
		player.SendMessage("hide_GUN");
		Assert.True(player.gun_anim.GetBool("down"));
		Assert.False(player.minitarget.activeSelf);
		Run(1f);
		// Within a second of hide_GUN both bob frequencies have fallen below their earlier values.
		Assert.True(cam.GetFloat("freq") < 0.7f && cam.GetFloat("freq_side") < 1f);
		launch_card.TYPE_of_GAME = 1;
		player.SendMessage("AppearWeapon");
		Assert.True(player.appear_weapon.activeSelf);
		player.SendMessage("DissapearWeapon");
		Assert.False(player.appear_weapon.activeSelf);

		// The bob helpers read the same camera Animator the player's run and walk events set.
		noise_Y_run bob = Build<noise_Y_run>(n => n.FREQUENCY_ANIM = cam);
		noise_copter copter = Build<noise_copter>(n => n.FREQUENCY_ANIM = cam);
		Predator_set_active predator = Build<Predator_set_active>(p => p.gameObject.AddComponent<Animator>());
		player_walk walk = Build<player_walk>(w => w.transform.position = new Vector3(0, 3, 0));
		Run(0.3f);
		Assert.NotEqual(Vector3.zero, bob.transform.position);
		Assert.NotEqual(Vector3.zero, copter.transform.position);
		Assert.True(predator.GetComponent<Animator>().GetBool("active"));
		// z at 0.6 after 0.3 s is 2 units a second; holding space for 0.5 s adds 5 more, 10 units
		// a second, while the height stays at 3.
		Assert.Equal(0.6f, walk.transform.position.z, 1);
		Input.SetKey("space", true);
		Run(0.5f);
		Assert.Equal(5.6f, walk.transform.position.z, 1);
		Assert.Equal(3f, walk.transform.position.y);
	}

	[Fact]
	public void A_double_tap_zooms_in_with_the_scope_and_the_sniper_button_zooms_out()
	{
		PlayerPrefs.SetInt("SNIPER_01", 1);
		player_run_walk player = Player();
		Run(0.1f);
		Assert.True(player.sniper_ico[0].activeSelf);
		// Two taps 0.1 s apart count as a double tap; with SNIPER_01 owned the camera narrows to
		// 36 degrees within half a second.
		player.touchpad_tap();
		Engine.Frame(0.1f);
		player.touchpad_tap();
		Run(0.5f);
		Assert.Equal(36f, player.dummy_camera.fieldOfView);
		Assert.True(player.sniper_scope[0].activeSelf && player.minitarget_sniper[0].activeSelf);
		Assert.False(player.minitarget_missions.activeSelf);
		Assert.True(exit_cardboard.sniper_on);
		Tap("sniperbut");
		Run(0.5f);
		// The sniper button widens it again; after 0.5 s it lies between 65 and 72 degrees and the
		// scope is hidden.
		Assert.InRange(player.dummy_camera.fieldOfView, 65f, 72f);
		Assert.False(player.sniper_scope[0].activeSelf);
	}

	[Fact]
	public void Without_the_scope_nothing_zooms()
	{
		// Weapon 2 without a scope shows sniper_available_text, and a double tap keeps 60 degrees.
		player_run_walk player = Player(weapon: 2);
		Run(0.1f);
		Assert.True(player.sniper_available_text.gameObject.activeSelf);
		player.touchpad_tap();
		Engine.Frame(0.1f);
		player.touchpad_tap();
		Run(0.5f);
		Assert.Equal(60f, player.dummy_camera.fieldOfView);
		Assert.False(player.sniper_scope[1].activeSelf);
	}
}
