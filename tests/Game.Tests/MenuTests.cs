/*
 * Tests the main menu and the small scripts around it. Each test saves PlayerPrefs or sets
 * statics, builds the components with the Host helpers, advances simulated time with Run, and then
 * checks UI state, saved prefs and the loaded Scene. Engine.Reset rebuilds the scene in the middle
 * of several tests while the PlayerPrefs written so far stay. That is how these tests check that a
 * value saved during one load is read on the next.
 */
using System.IO;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using Xunit;

public class MainMenuTests : Host
{
	/// <summary>
	/// Builds the menu setup script and adds the Image and Animator components that are read
	/// through GetComponent on its wired parts, as the HISCORES animator check does. It is internal
	/// so that LaunchTests can build the same menu again when it returns to the main menu.
	/// </summary>
	internal static main_menu_GAME_SETUP MainMenu() => Build<main_menu_GAME_SETUP>(m =>
	{
		m.continue_mision_img.AddComponent<Image>();
		m.HISCORES.gameObject.AddComponent<Animator>();
		m.PLAYERS.gameObject.AddComponent<Animator>();
		foreach (Button b in m.StagesButtons) b.gameObject.AddComponent<Image>();
	});

	[Fact]
	public void A_first_run_in_demo_creates_the_players_and_opens_stages_one_and_five()
	{
		// A saved level 3 and a started campaign without Purchased give the demo. The assertions
		// below show the level set back to 0, with only the first and fifth stages open.
		PlayerPrefs.SetInt("P1level", 3);
		PlayerPrefs.SetInt("P1campaign_started", 1);
		main_menu_GAME_SETUP menu = MainMenu();
		Run(0.1f);
		// A first run writes default names for the players. P2name is read back from prefs and
		// player 1 from the active-name label.
		Assert.Equal("PLAYER 2", PlayerPrefs.GetString("P2name"));
		Assert.Equal("PLAYER 1", menu.PLAYER_ACTIVE_name.text);
		Assert.Equal("MISSIONS", menu.menu2_text.text);
		Assert.Equal("NEW CAMPAIGN", menu.cont_suggest_text.text);
		Assert.Equal(0, PlayerPrefs.GetInt("P1level"));
		// StagesButtons[..5] takes the first five buttons, and in demo only index 0 and index 4
		// are interactable.
		Assert.Equal(new[] { true, false, false, false, true }, System.Array.ConvertAll(menu.StagesButtons[..5], b => b.interactable));
		Assert.True(menu.BUY_but.activeSelf);
		Assert.False(menu.HISCORES.interactable);
	}

	[Fact]
	public void A_paid_player_continues_with_the_stages_open_up_to_the_level()
	{
		// A paid game with player 2 saved as current at level 3. The saved CurrentPlayer ends up
		// in the static PLAYER_ACTIVE.
		PlayerPrefs.SetInt("Purchased", 1);
		PlayerPrefs.SetInt("CurrentPlayer", 2);
		PlayerPrefs.SetInt("P2level", 3);
		PlayerPrefs.SetInt("P2campaign_started", 1);
		main_menu_GAME_SETUP menu = MainMenu();
		Run(3.5f);
		Assert.Equal(2, main_menu_GAME_SETUP.PLAYER_ACTIVE);
		Assert.Equal("CONTINUE CAMPAIGN", menu.cont_suggest_text.text);
		// Level 3 names the fourth stage as the next mission. The stage scenes used elsewhere run
		// 1_JUNGLE, 2_BRIDGE, 3_DESERT, 4_VOLCANO, 5_BASE.
		Assert.Equal("VOLCANO", menu.continue_mision_text.text);
		// Level 3 opens the first three buttons. The lock over an open stage goes to alpha 0,
		// while a locked stage keeps its lock at alpha 1, so lock 2 is clear and lock 3 still
		// shows.
		Assert.Equal(new[] { true, true, true, false, false }, System.Array.ConvertAll(menu.StagesButtons[..5], b => b.interactable));
		Assert.Equal(0f, menu.StagesLocks[2].color.a);
		Assert.Equal(1f, menu.StagesLocks[3].color.a);
		Assert.False(menu.BUY_but.activeSelf);
		Assert.True(menu.HISCORES.GetComponent<Animator>().enabled);
	}

	[Fact]
	public void A_finished_campaign_offers_a_restart_and_SNATCHO_gets_the_cheats()
	{
		PlayerPrefs.SetInt("Purchased", 1);
		PlayerPrefs.SetInt("CurrentPlayer", 1);
		// Level 5 with campaign_started 1 is a finished campaign, and this player name is the one
		// whose menu shows the cheats panel.
		PlayerPrefs.SetString("P1name", "SNATCHO");
		PlayerPrefs.SetInt("P1level", 5);
		PlayerPrefs.SetInt("P1campaign_started", 1);
		main_menu_GAME_SETUP menu = MainMenu();
		Run(0.1f);
		Assert.Equal("INTRO", menu.continue_mision_text.text);
		// The first load after the finish moves campaign_started from 1 to 2 and shows INTRO as
		// the next mission.
		Assert.Equal(2, PlayerPrefs.GetInt("P1campaign_started"));
		Assert.True(menu.CHEATS_panel.activeSelf);
		// After the reset the saved 2 is read, so the rebuilt menu offers a restart instead of a
		// continue.
		Engine.Reset();
		menu = MainMenu();
		Run(0.1f);
		Assert.Equal("RESTART CAMPAIGN", menu.cont_suggest_text.text);
	}

	[Fact]
	public void The_language_chosen_on_the_start_screen_reaches_the_menu_and_the_pause_panels()
	{
		// start_manager runs alone first with Spanish as the system language. The menu and pause
		// panel are built only after the reset, and they still come up in Spanish.
		Application.systemLanguage = SystemLanguage.Spanish;
		Build<start_manager>();
		Run(0.1f);
		Engine.Reset();
		main_menu_GAME_SETUP menu = MainMenu();
		Pause_SPAS_info pause = Build<Pause_SPAS_info>(count: 3);
		Run(0.1f);
		Assert.Equal("MISIONES", menu.menu2_text.text);
		Assert.Equal("JUGADOR 1", PlayerPrefs.GetString("P1name"));
		Assert.Equal("ESCOPETA", pause.tipo.text);
		Assert.Equal(-1, FINAL_GAME_MANAGER.Forzar_LANGUAGE);
	}

	[Fact]
	public void The_hi_score_panel_shows_the_saved_scores_of_the_sample_match()
	{
		PlayerPrefs.SetInt("Purchased", 1);
		main_menu_GAME_SETUP menu = MainMenu();
		// The level-2 star images are found by name with GameObject.Find, so the scene adds three
		// Images named L2star1 to L2star3.
		Engine.BuildScene(() => { for (int j = 1; j < 4; j++) Part<Image>("L2star" + j); });
		Run(0.1f);
		// SetMatchOne saves a sample match. Update_scores and calculate_hiscores are then called
		// in this order to fill the per-level lines and the overall best from it.
		menu.SetMatchOne();
		menu.Update_scores();
		menu.calculate_hiscores();
		Assert.Equal("48000", menu.L1_hiscore.text);
		Assert.Equal("MIRTO 2", menu.L2_hiscore_jug.text);
		// The sample gives level 2 two stars: star 2 is fully opaque and star 3 transparent.
		Assert.Equal(1f, GameObject.Find("L2star2").GetComponent<Image>().color.a);
		Assert.Equal(0f, GameObject.Find("L2star3").GetComponent<Image>().color.a);
		Assert.Equal("ZORBA 1", menu.best_of_mission[0].text);
		Assert.Equal("MIRTO 2", menu.best_of_mission[1].text);
		Assert.Equal("ZORBA 1", menu.mejor_jugador.text);
		Assert.Equal("282250", menu.best_score.text);
		Assert.True(menu.best_play_mis_img[4].gameObject.activeSelf);

		// HISCORES_ON opens the panel. After 0.3 s the fifth mission's score line and the best
		// line have their animator bools set.
		menu.HISCORES_ON();
		Run(0.3f);
		Assert.True(menu.score_lines_missions[4].GetBool("score_line_on"));
		Assert.True(menu.line_best.GetBool("best_on"));
		// ScoreP1 switches to player 1's scores, so its own button turns off and the best-scores
		// button can be pressed.
		menu.ScoreP1();
		Assert.False(menu.P1_score_name_but.interactable);
		Assert.True(menu.mejores_score_but.interactable);
	}

	[Fact]
	public void The_menu_canvas_waits_two_seconds_and_reset_data_names_the_players()
	{
		// The canvas is still hidden at 1 s and shown by 2.2 s. reset_data, running in the same
		// frames, writes the default names, PLAYER 3 included.
		main_menu_awake awake = Build<main_menu_awake>();
		Build<reset_data>();
		Run(1f);
		Assert.False(awake.canvas_main.activeSelf);
		Run(1.2f);
		Assert.True(awake.canvas_main.activeSelf);
		Assert.Equal("PLAYER 3", PlayerPrefs.GetString("P3name"));
	}
}

public class PlayersTests : Host
{
	[Fact]
	public void A_player_is_chosen_and_renamed_on_the_keyboard_or_the_rename_is_cancelled()
	{
		// The names and the active player are set directly, as a previous menu load would leave
		// them.
		PlayerPrefs.SetString("P1name", "PLAYER 1");
		PlayerPrefs.SetString("P2name", "PLAYER 2");
		main_menu_GAME_SETUP.PLAYER_ACTIVE = 1;
		// The keyboard starts hidden so that InputText_on is seen showing it.
		PLAYERS_manager players = Build<PLAYERS_manager>(p => p.keyboard.SetActive(false));
		// input_letter reads the pressed key from the object selected in EventSystem.current, so
		// the test selects a new GameObject named key_<letter> for each press.
		EventSystem.current = Part<EventSystem>("EventSystem");
		Run(0.1f);

		// Jug2 makes player 2 active both in the saved CurrentPlayer and in the static
		// PLAYER_ACTIVE, and shows its name.
		players.Jug2();
		Assert.Equal(2, PlayerPrefs.GetInt("CurrentPlayer"));
		Assert.Equal(2, main_menu_GAME_SETUP.PLAYER_ACTIVE);
		Assert.Equal("PLAYER 2", players.PLAYER_ACTIVE_name.text);
		players.input_P2.text = "PLAYER 2";
		players.InputText_on();
		Assert.True(players.keyboard.activeSelf);
		// Typing R, E and X gives REX, not PLAYER 2 followed by the letters, so the old text does
		// not stay in the field.
		foreach (string key in new[] { "key_R", "key_E", "key_X" })
		{
			EventSystem.current.SetSelectedGameObject(new GameObject(key));
			players.input_letter();
		}
		Assert.Equal("REX", players.input_P2.text);
		// While player 2 is being renamed, player 1's field is turned off.
		Assert.False(players.P1_input_off.interactable);
		// input_ok saves the typed name under P2name and puts it on the active-name label.
		players.input_ok();
		Assert.Equal("REX", PlayerPrefs.GetString("P2name"));
		Assert.Equal("REX", players.PLAYER_ACTIVE_name.text);

		// A letter typed and then cancelled leaves REX both in the field and in prefs.
		EventSystem.current.SetSelectedGameObject(new GameObject("key_Z"));
		players.input_letter();
		players.input_cancel();
		Assert.Equal("REX", players.input_P2.text);
		Assert.Equal("REX", PlayerPrefs.GetString("P2name"));
	}
}

public class LaunchTests : Host
{
	/// <summary>
	/// Every card starts with its black fade hidden, so the tests see a launch turn it on.
	/// </summary>
	static launch_card Card() => Build<launch_card>(c => c.black.SetActive(false));

	[Fact]
	public void A_stage_button_fades_out_and_loads_its_stage()
	{
		main_menu_GAME_SETUP.PLAYER_ACTIVE = 1;
		PlayerPrefs.SetInt("P1campaign_started", 1);
		launch_card card = Card();
		// Halfway through, at 0.5 s, the fade is past alpha 0.4 and both sounds are below 0.6, but
		// no scene has loaded yet. By 1.2 s the stage-2 scene has loaded.
		card.LAUNCH_ST2();
		Run(0.5f);
		Assert.True(card.black.activeSelf);
		Assert.True(card.fade.color.a > 0.4f);
		Assert.True(card.music.volume < 0.6f && card.dinos_front.volume < 0.6f);
		Assert.Null(Scene);
		Run(0.7f);
		Assert.Equal("2_BRIDGE", Scene);
	}

	[Theory]
	[InlineData(0, "0_INTRO")]
	[InlineData(1, "MENU_ISLAND_VR")]
	public void Continue_campaign_opens_the_intro_until_it_was_seen_then_the_island(int introViewed, string scene)
	{
		main_menu_GAME_SETUP.DEMO = 0;
		main_menu_GAME_SETUP.PLAYER_ACTIVE = 1;
		PlayerPrefs.SetInt("CurrentPlayer", 1);
		PlayerPrefs.SetInt("P1campaign_started", 1);
		PlayerPrefs.SetInt("P1intro_viewed", introViewed);
		launch_card card = Card();
		// SKIRMISH sets TYPE_of_GAME to 0 and CONTINUE_CAMPAIGN sets it to 1. The data rows then
		// choose the scene: intro_viewed 0 loads 0_INTRO and 1 loads MENU_ISLAND_VR.
		card.SKIRMISH();
		Assert.Equal(0, launch_card.TYPE_of_GAME);
		card.CONTINUE_CAMPAIGN();
		Assert.Equal(1, launch_card.TYPE_of_GAME);
		Run(1.2f);
		Assert.Equal(scene, Scene);
	}

	[Fact]
	public void A_paid_players_new_campaign_opens_the_intro_once_then_the_island_and_the_stages()
	{
		PlayerPrefs.SetInt("Purchased", 1);
		// A paid player with nothing saved. The first continue loads 0_INTRO and the second loads
		// MENU_ISLAND_VR, so the first launch leaves the intro recorded as seen.
		launch_card card = Menu();
		card.CONTINUE_CAMPAIGN();
		Run(1.2f);
		Assert.Equal("0_INTRO", Scene);
		card = Menu();
		card.CONTINUE_CAMPAIGN();
		Run(1.2f);
		Assert.Equal("MENU_ISLAND_VR", Scene);
		card = Menu();
		card.LAUNCH_ST1();
		Run(1.2f);
		Assert.Equal("1_JUNGLE", Scene);
	}

	// The main menu scene, loaded again: its setup script and the launch card beside it.
	launch_card Menu()
	{
		Run(0.02f);
		MainMenuTests.MainMenu();
		launch_card card = Card();
		Run(0.1f);
		return card;
	}

	[Fact]
	public void Launch_level_fades_both_eyes_on_a_gamepad_button_then_opens_stage_one()
	{
		// Both eye fades need an Image, and the test compares their alphas, so the left and right
		// fades must move in step.
		Launch_level launch = Build<Launch_level>(l => { l.black_left.AddComponent<Image>(); l.black_right.AddComponent<Image>(); });
		Run(0.1f);
		// J1_B2 is held for 0.2 s of frames and released before the checks, which shows that a
		// short press is enough to start the fade.
		Input.SetAxis("J1_B2", 1f);
		Run(0.2f, 0.02f);
		Input.SetAxis("J1_B2", 0f);
		Assert.True(launch.black_left.GetComponent<Image>().color.a > 0.05f);
		Assert.Equal(launch.black_left.GetComponent<Image>().color.a, launch.black_right.GetComponent<Image>().color.a);
		Assert.Null(Scene);
		// The fade ends in 1_JUNGLE, with WAVE saved as 1.
		Run(3f);
		Assert.Equal("1_JUNGLE", Scene);
		Assert.Equal(1, PlayerPrefs.GetInt("WAVE"));
	}
}

public class IslandMapTests : Host
{
	/// <summary>
	/// The map works with five stages, so the ping arrays get five entries each. The target, the
	/// black overlay and the paths start hidden so that the test sees the map turn them on.
	/// </summary>
	static menu_island_manager Island() => Build<menu_island_manager>(m =>
	{
		m.played_ping = new int[5];
		m.play_ping_counter = new float[] { 0.5f, 1f, 1.5f, 2f, 2.5f };
		m.play_ping_marcador = new float[] { 1f, 1f, 1f, 1f, 1f };
		m.current_target.SetActive(false);
		m.comenzar_black.gameObject.SetActive(false);
		foreach (GameObject path in m.blinky_paths) path.SetActive(false);
	}, count: 5);

	[Fact]
	public void The_map_shows_the_stages_unlocked_so_far_and_continues_to_the_next_one()
	{
		PlayerPrefs.SetInt("CurrentPlayer", 1);
		PlayerPrefs.SetInt("P1level", 2);
		PlayerPrefs.SetString("P1name", "ZORBA");
		menu_island_manager island = Island();
		Run(3f);
		// P1level 2 shows stages 0 to 2 and lights path 2, the one that leads on from level 2.
		Assert.Equal(new[] { true, true, true, false, false }, System.Array.ConvertAll(island.level_stages, s => s.activeSelf));
		Assert.Equal("ZORBA", island.player.text);
		Assert.True(island.current_target.activeSelf);
		Assert.True(island.blinky_paths[2].activeSelf);
		Assert.True(island.ping_stage.isPlaying);

		// Continuar lowers AudioListener.volume while it fades and loads the stage after level 2,
		// 3_DESERT.
		island.Continuar();
		Run(0.5f);
		Assert.True(AudioListener.volume < 1f);
		Run(0.4f);
		Assert.Equal("3_DESERT", Scene);
	}

	[Fact]
	public void A_finished_campaign_starts_again_at_the_first_stage_and_main_menu_goes_back()
	{
		PlayerPrefs.SetInt("CurrentPlayer", 1);
		PlayerPrefs.SetInt("P1level", 5);
		PlayerPrefs.SetInt("P1campaign_started", 2);
		menu_island_manager island = Island();
		Run(0.1f);
		// Level 5 with campaign_started 2 is a campaign being restarted. The map sets P1level back
		// to 0 and shows only stage 0, with no connecting line.
		Assert.Equal(0, PlayerPrefs.GetInt("P1level"));
		Assert.True(island.level_stages[0].activeSelf && !island.level_stages[1].activeSelf);
		Assert.False(island.level_stages_lines[0].activeSelf);
		island.Main_Menu();
		Run(0.9f);
		Assert.Equal("MAIN_MENU_VR", Scene);
	}

	[Fact]
	public void The_map_markers_face_the_player_blink_and_the_map_events_play()
	{
		// The marker's target sits 10 m down the z axis. After 0.52 s the marker is at z 7 and
		// scaled below 3.
		look_at_menu_island marker = Build<look_at_menu_island>(m => m.target.position = new Vector3(0, 0, 10));
		marco_blink frame = Build<marco_blink>(m => m.gameObject.AddComponent<Image>());
		events_MAP_island events = Build<events_MAP_island>(e => { e.gameObject.AddComponent<AudioSource>(); e.island_map_sfx = new[] { new AudioClip(), new AudioClip() }; });
		open_stages_rotate stages = Build<open_stages_rotate>(s => s.gameObject.AddComponent<Animator>().enabled = false);
		Run(0.02f);
		// The frame starts transparent and by the next check is opaque at scale 1.
		Assert.Equal(0f, frame.GetComponent<Image>().color.a);
		Run(0.5f);
		Assert.Equal(new Vector3(0, 0, 7), marker.transform.position);
		Assert.True(marker.transform.localScale.x < 3f);
		Assert.Equal(1f, frame.GetComponent<Image>().color.a);
		Assert.Equal(1f, frame.transform.localScale.x);
		bool blinked = false;
		// Over 4 s of 0.04 s frames the marker text is disabled at least once.
		for (int i = 0; i < 100; i++) { Run(0.04f); blinked |= !marker.texto.enabled; }
		Assert.True(blinked);

		// Play_coloca is called through SendMessage by name. It plays the second clip at volume
		// 0.1.
		events.SendMessage("Play_coloca");
		Assert.Same(events.island_map_sfx[1], events.GetComponent<AudioSource>().clip);
		Assert.Equal(0.1f, events.GetComponent<AudioSource>().volume);
		Assert.True(events.GetComponent<AudioSource>().isPlaying);
		// RotateStages enables the animator that setup left disabled and sets stages_open.
		stages.RotateStages();
		Assert.True(stages.GetComponent<Animator>().enabled && stages.GetComponent<Animator>().GetBool("stages_open"));
	}
}

public class SettingsTests : Host
{
	[Fact]
	public void The_sensitivity_sliders_keep_their_values()
	{
		// The saved 0.75 goes into the move slider, and its label shows the value times 50 with
		// halves rounded up: 37.5 becomes 38. The sniper slider's preset 0.5 is saved rather than
		// loaded, and sensitivity_settings loads the same 0.75 into its own Slider.
		PlayerPrefs.SetFloat("sensitivity", 0.75f);
		sens_slider move = Build<sens_slider>();
		Sens_sniper_slider sniper = Build<Sens_sniper_slider>(s => s.slider_sens.value = 0.5f);
		sensitivity_settings settings = Build<sensitivity_settings>(s => s.gameObject.AddComponent<Slider>());
		Run(0.1f);
		Assert.Equal(0.75f, move.slider_sens.value);
		Assert.Equal("38", move.sens_text.text);
		Assert.Equal(0.5f, PlayerPrefs.GetFloat("sensitivity_sniper"));
		Assert.Equal(0.75f, settings.GetComponent<Slider>().value);

		// Moved sliders are saved on the following frames: 0.5 shows 25 and 0.25 gives 12.5, shown
		// as 13.
		move.slider_sens.value = 0.5f;
		sniper.slider_sens.value = 0.25f;
		Run(0.1f);
		Assert.Equal(0.5f, PlayerPrefs.GetFloat("sensitivity"));
		Assert.Equal("25", move.sens_text.text);
		Assert.Equal(0.25f, PlayerPrefs.GetFloat("sensitivity_sniper"));
		Assert.Equal("13", sniper.sens_text.text);
		// The settings slider writes to the same sensitivity key as the move slider.
		settings.GetComponent<Slider>().value = 0.2f;
		Run(0.1f);
		Assert.Equal(0.2f, PlayerPrefs.GetFloat("sensitivity"));
	}

	static Resize_panel_lorvotia TouchPanel() => Build<Resize_panel_lorvotia>(r =>
	{
		// Bounds are 900×600 and the panel is 300×200 at (100,100). The dragger gets a drag script
		// that points at the same panel.
		r.touch_bounds.sizeDelta = new Vector2(900, 600);
		r.panelRectTransform.sizeDelta = new Vector2(300, 200);
		r.panelRectTransform.position = new Vector3(100, 100, 0);
		r.dragger.AddComponent<Drag_panel_lorvotia>().panelRectTransform = r.panelRectTransform;
	});

	[Fact]
	public void The_touch_panel_resizes_inside_its_bounds_and_keeps_its_size_and_place()
	{
		Resize_panel_lorvotia panel = TouchPanel();
		Run(0.1f);
		// The first frames save the panel's place and size.
		Assert.Equal(100f, PlayerPrefs.GetFloat("TOUCH_posx"));
		Assert.Equal(300f, PlayerPrefs.GetFloat("TOUCH_sizex"));

		// Resizing starts from a press at (300,200). A drag far past the bounds leaves the size as
		// it was, (400,250) gives that size exactly, and pulling back to the origin stops at
		// 300×200.
		panel.OnPointerDown(new PointerEventData(null) { position = new Vector2(300, 200) });
		panel.OnDrag(new PointerEventData(null) { position = new Vector2(2000, 2000) });
		Assert.Equal(new Vector2(300, 200), panel.panelRectTransform.sizeDelta);
		panel.OnDrag(new PointerEventData(null) { position = new Vector2(400, 250) });
		Assert.Equal(new Vector2(400, 250), panel.panelRectTransform.sizeDelta);
		panel.OnDrag(new PointerEventData(null) { position = new Vector2(2000, 2000) });
		Assert.Equal(new Vector2(400, 250), panel.panelRectTransform.sizeDelta);
		panel.OnDrag(new PointerEventData(null) { position = new Vector2(0, 0) });
		Assert.Equal(new Vector2(300, 200), panel.panelRectTransform.sizeDelta);
		panel.OnDrag(new PointerEventData(null) { position = new Vector2(450, 300) });
		Assert.Equal(450f, PlayerPrefs.GetFloat("TOUCH_sizex"));

		Engine.Reset();
		// The rebuilt panel gets no size or place of its own, so it comes back at the saved
		// 450×300 and (100,100).
		Resize_panel_lorvotia again = Build<Resize_panel_lorvotia>(r => r.touch_bounds.sizeDelta = new Vector2(900, 600));
		Run(0.1f);
		Assert.Equal(new Vector2(450, 300), again.panelRectTransform.sizeDelta);
		Assert.Equal(new Vector3(100, 100, 0), again.panelRectTransform.position);
	}

	[Fact]
	public void The_gamepad_file_maps_the_axes_of_the_connected_joystick_only()
	{
		string dir = Directory.CreateTempSubdirectory().FullName;
		Application.persistentDataPath = dir;
		string[] pad = new string[20];
		for (int i = 0; i < 20; i++) pad[i] = "F" + i;
		pad[0] = "Pad X"; pad[4] = "A3"; pad[5] = "A4"; pad[18] = "B7";
		// ControllerData.txt has one pad per line, with lines split by \r. Each line is
		// comma-separated, with the pad name first and the axis names in columns 4, 5 and 18. Only
		// the line whose name matches a connected joystick is used.
		File.WriteAllText(dir + "/ControllerData.txt", "Other pad,x,x,x,A9,A9\r" + string.Join(",", pad));
		// The axes are statics, so they are cleared before each load to make the assertion depend
		// on this load alone.
		load_gamepad.axisX = load_gamepad.axisY = load_gamepad.axis_fire = null;

		Input.joystickNames = new[] { "Pad X" };
		Build<load_gamepad>();
		Run(0.1f);
		// The matched pad's axis names come back prefixed with J1_.
		Assert.Equal(("J1_A3", "J1_A4", "J1_B7"), (load_gamepad.axisX, load_gamepad.axisY, load_gamepad.axis_fire));

		load_gamepad.axisX = null;
		// With no connected pad listed in the file, nothing is set.
		Input.joystickNames = new[] { "Unknown" };
		Build<load_gamepad>();
		Run(0.1f);
		Assert.Null(load_gamepad.axisX);
	}

	[Fact]
	public void The_email_keyboard_types_the_selected_key_and_deletes_with_the_question_mark()
	{
		Input_email email = Build<Input_email>();
		EventSystem.current = Part<EventSystem>("EventSystem");
		// key_¿ deletes the last character, so typing a, b, delete, c leaves ac.
		foreach (string key in new[] { "key_a", "key_b", "key_¿", "key_c" })
		{
			EventSystem.current.SetSelectedGameObject(new GameObject(key));
			email.input_lettere();
		}
		Assert.Equal("ac", email.email_text.text);
	}
}

public class PauseInfoTests : Host
{
	[Fact]
	public void The_pause_panels_show_each_weapons_upgrades_and_scope()
	{
		// The W1 prefs are read by the SPAS panel, W2 by MSBS and W3 by M1, as the assertions pair
		// them. SNIPER_01 gives only SPAS a scope.
		PlayerPrefs.SetInt("W1U1", 2); PlayerPrefs.SetInt("W1U2", 1); PlayerPrefs.SetInt("W1U3", 3);
		PlayerPrefs.SetInt("W2U4", 3); PlayerPrefs.SetInt("W3U2", 2);
		PlayerPrefs.SetInt("SNIPER_01", 1);
		Pause_SPAS_info spas = Build<Pause_SPAS_info>(count: 4);
		pause_MSBS_info msbs = Build<pause_MSBS_info>(count: 4);
		pause_M1_info m1 = Build<pause_M1_info>(count: 4);
		Run(0.1f);
		// W1U1 set to 2 lights two of the three level lights.
		Assert.Equal(new[] { true, true, false }, System.Array.ConvertAll(spas.W2U1_trilev_on[..3], g => g.activeSelf));
		Assert.Equal(("x3", "70 CARTRIDGES", "AUTO"), (spas.W2_UPG_text[0].text, spas.W2_UPG_text[1].text, spas.W2_UPG_text[2].text));
		Assert.True(spas.sniper_icon.activeSelf);
		Assert.False(msbs.sniper_icon.activeSelf);
		Assert.Equal("11 BULLETS", msbs.W2_UPG_text[3].text);
		Assert.Equal("1000 BULLETS", m1.W2_UPG_text[1].text);
		// The pause script is gone from its object once it has filled the panel.
		Assert.Null(spas.GetComponent<Pause_SPAS_info>());

		Engine.Reset();
		// LANGUAGE 1 switches the same panel to Spanish text.
		PlayerPrefs.SetInt("LANGUAGE", 1);
		spas = Build<Pause_SPAS_info>(count: 4);
		Run(0.1f);
		Assert.Equal("70 CARTUCHOS", spas.W2_UPG_text[1].text);
	}
}

public class MenuAmbienceTests : Host
{
	[Fact]
	public void The_menu_dinosaur_roars_now_and_then()
	{
		// A fixed seed makes the random roar timing the same on every run.
		Random.InitState(7);
		simple_DINO_MENU dino = Build<simple_DINO_MENU>(d => { d.gameObject.AddComponent<AudioSource>(); d.dino_menu_sfx = new[] { new AudioClip(), new AudioClip() }; });
		AudioSource voice = dino.GetComponent<AudioSource>();
		// Runs up to 20000 frames of 0.02 s, which is 400 s, until a roar starts.
		for (int i = 0; i < 20000 && !voice.isPlaying; i++) Engine.Frame(0.02f);
		Assert.True(voice.isPlaying);
		Assert.Contains(voice.clip, dino.dino_menu_sfx);
		Assert.InRange(voice.volume, 0.4f, 1f);
	}

	[Fact]
	public void The_piranhas_take_turns()
	{
		pira_menu_manager pira = Build<pira_menu_manager>(count: 3);
		// No piranha is out at 0.1 s. Piranha 1 is out at 1.1 s, piranha 2 replaces it by 8.1 s,
		// and piranha 0 is out by 15.1 s.
		Run(0.1f);
		Assert.All(pira.piramenu, p => Assert.False(p.activeSelf));
		Run(1f);
		Assert.True(pira.piramenu[1].activeSelf);
		Run(7f);
		Assert.True(pira.piramenu[2].activeSelf && !pira.piramenu[1].activeSelf);
		Run(7f);
		Assert.True(pira.piramenu[0].activeSelf);
	}

	[Fact]
	public void The_gaze_hotspot_presses_its_button_when_full()
	{
		int pressed = 0;
		Hotspot_remote hotspot = Build<Hotspot_remote>(h => h.Hot_op_but.onClick.AddListener(() => pressed++));
		Run(0.5f);
		Assert.True(hotspot.Hot_remote_but.interactable);
		Assert.True(hotspot.transform.localScale.x > 0.05f);
		// Runs up to 40 s of frames until the filled hotspot clicks its button. It clicks once,
		// then turns itself off.
		for (int i = 0; i < 2000 && pressed == 0; i++) Engine.Frame(0.02f);
		Assert.Equal(1, pressed);
		Assert.False(hotspot.Hot_remote_but.interactable);
		Assert.True(hotspot.hot_remote_anim.GetBool("Disabled") && hotspot.Hotspot_op.GetBool("Pressed"));
	}

	[Fact]
	public void The_menu_piranha_counts_a_double_kill_and_plays_its_sounds()
	{
		simple_play_pira_menu pira = null;
		// The script sits on a mesh child and finds target_BODY through the root, so both are
		// built under one root.
		Engine.BuildScene(() =>
		{
			var root = new GameObject("piranha");
			Part<Transform>("target_BODY", root.transform);
			pira = Part<simple_play_pira_menu>("mesh", root.transform);
			Engine.Wire(pira);
			pira.gameObject.AddComponent<AudioSource>();
			pira.doublekill_text.SetActive(false);
		});
		Run(0.1f);
		// A kill while doublekill_timer is still 0.5 adds one to the wave's double-kill count and
		// sets the timer back to 0.
		int doubles = stage_manager.DOUBLEKILL_wave_n;
		stage_manager.doublekill_timer = 0.5f;
		pira.SendMessage("piranha_muerta");
		Assert.Equal(doubles + 1, stage_manager.DOUBLEKILL_wave_n);
		Assert.False(pira.transform.root.Find("target_BODY").gameObject.activeSelf);
		Assert.Equal(0f, stage_manager.doublekill_timer);
		pira.SendMessage("Play_piranha_attack");
		Assert.Same(pira.compsog_sfx[2], pira.GetComponent<AudioSource>().clip);
		pira.SendMessage("mesh_disable");
		Assert.False(pira.mesh_renderer.activeSelf);
	}

	[Fact]
	public void The_intro_subtitles_follow_their_timings()
	{
		subtitles_intro subs = Build<subtitles_intro>(s =>
		{
			s.gameObject.AddComponent<Text>();
			s.frases = new System.Collections.Generic.List<string> { "uno", "dos", "tres" };
			s.frase_trigger = new System.Collections.Generic.List<int> { 1, 5, 9 };
		});
		// The first phrase is showing and visible at 0.5 s, and the second one by 4.7 s.
		Run(0.5f);
		Assert.Equal("uno", subs.GetComponent<Text>().text);
		Assert.True(subs.GetComponent<Text>().color.a > 0f);
		Run(4.2f);
		Assert.Equal("dos", subs.GetComponent<Text>().text);
	}
}

public class TestDataTests : Host
{
	[Fact]
	public void The_test_data_scripts_write_their_sample_saves()
	{
		// Each test-data script overwrites the saves in turn. reset_jungle_fortress zeroes the
		// gold and hides the game setup.
		PlayerPrefs.SetInt("player_gold", 500);
		reset_jungle_fortress jungle = Build<reset_jungle_fortress>();
		Run(0.1f);
		Assert.False(jungle.game_setup.activeSelf);
		Assert.Equal(0, PlayerPrefs.GetInt("player_gold"));
		Assert.Equal(("JUGADOR 1", 9000, 2), (PlayerPrefs.GetString("P1name"), PlayerPrefs.GetInt("L5HI"), PlayerPrefs.GetInt("CurrentPlayer")));

		Build<reset_all_open>();
		Run(0.1f);
		Assert.Equal(("TESTER 2", 52500), (PlayerPrefs.GetString("P2name"), PlayerPrefs.GetInt("L2HI")));

		// reset_scores does its work on build, before any frame is run.
		Build<reset_scores>();
		Assert.Equal((0, 0), (PlayerPrefs.GetInt("L2HI"), PlayerPrefs.GetInt("L4stars")));

		Build<set_match_2>();
		Run(0.1f);
		Assert.Equal(("FROGGY3", 1, 1), (PlayerPrefs.GetString("P3name"), PlayerPrefs.GetInt("P2campaign_started"), PlayerPrefs.GetInt("CurrentPlayer")));
	}
}
