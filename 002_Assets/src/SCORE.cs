/*
 * Runs the end-of-wave score screen. Awake reads language, offline and purchase settings from
 * PlayerPrefs and fills the localized labels. Start pulls the wave statistics from stage_manager,
 * works out accuracy and the final score, and sets up the crate, completion and unlock panels.
 * Update then plays the tally as a timeline keyed to whole seconds of TIMER_score: hits, aim,
 * headshots and doublekills run in turn, and each stage sets the start second of the next.
 * total_score counts up toward FINAL_score, and exit_score_missions credits FINAL_score to the
 * saved money and plays the exit animations.
 */
using UnityEngine;

using UnityEngine.UI;
using UnityEngine.SceneManagement;


public class SCORE : MonoBehaviour {
	/// <summary>
	/// Awake hides this animator in one offline case and exit_score_missions hides it on leaving;
	/// the counting stages toggle its buck_on flag only when online or when remove_ads is 1.
	/// </summary>
	public Animator buck;
	public Animator mission_name;
	public GameObject xp_panel;
	public GameObject ico_money;
	public AudioClip score_count_audio;
	public AudioClip special_count;

	public AudioClip star_sfx;

	public AudioClip unlock;
	public AudioClip desbloqueada;
	public AudioClip completada;
	public AudioClip click;
	public AudioSource score_audio_source;

	/// <summary>
	/// Seconds since the tally began. Update compares Mathf.CeilToInt of it with the time_ fields,
	/// so a stage set to second N fires on the first frame where TIMER_score lies in (N-1, N]. It
	/// does not advance while the crate intro holds Update.
	/// </summary>
	private float TIMER_score;

	/// <summary>
	/// Points per hit, per accuracy percent, per headshot and per doublekill. For example, 47 hits,
	/// 38% aim, 2 headshots and 1 doublekill give 940 + 380 + 200 + 200 = 1720 for FINAL_score in
	/// Start.
	/// </summary>
	private int HITS_value = 20;
	private int AIM_value = 10;
	private int headshot_value = 100;
	private int doublekill_value = 200;

	/// <summary>
	/// Whole seconds of TIMER_score at which the timed unlock and the completion flag fire.
	/// </summary>
	private int time_UNLOCK = 4;
	private int time_COMPLETADA_audio = 6;

	/// <summary>
	/// Start second of the hits count; Update subtracts resta_tiempo_low_hits, so with no hits it
	/// starts at second 2.
	/// </summary>
	private int time_HITS = 8;
	/// <summary>
	/// 999 keeps the later stages from firing. Each is overwritten with a near second when the
	/// stage before it finishes, which chains aim, the specials and the stars in order.
	/// </summary>
	private int time_AIM = 999;
	private int time_SPECIAL1 = 999;
	private int time_SPECIAL2 = 999;
	private int time_SPECIAL3 = 999;
	private int time_STARS = 999;

	/// <summary>
	/// Each stop flag lets its stage trigger once; without it the trigger would repeat on every
	/// frame that rounds up to the same second.
	/// </summary>
	private bool HITS_stop_count;
	private bool AIM_stop_count;
	private bool SP1_stop_count;
	private bool SP2_stop_count;
	private bool SP3_stop_count;
	private bool STARS_stop_count;

	/// <summary>
	/// Indices used: 0 running total; 1 and 5 hit count and accuracy; 2 and 6 their counted points;
	/// 3 and 7 the remaining hit and aim buckets; 4 and 8 the unit values; 9 to 14 and 16 labels;
	/// 15 the wave label; 17 the press prompt. The array needs at least 18 entries.
	/// </summary>
	public Text[] textos_score;
	public GameObject[] stars;

	public Text Headshots;
	public Text Doublekills;
	public Text Lives;
	public Text stage_text;
	public Text active_P;
	public Text Headshots_points;
	public Text Doublekills_points;
	public Text Lives_points;
	public Text oleada;
	public GameObject Headshots_GO;
	public GameObject Doublekills_GO;
	public GameObject Lives_GO;
	/// <summary>
	/// These defaults are replaced in Start from stage_manager before the first Update reads them.
	/// </summary>
	int HShots_total = 2;
	int DKills_total = 1;
	int Lives_total = 3;
	int HITS_total = 47;
	int SHOTS_total = 125;

	//LANG
	string[] fase_title = {
		"MISSION", 
		"MISIÓN"};
	/// <summary>
	/// Each table holds English at index 0 and Spanish at index 1, picked by LANGUAGE. The stage
	/// titles from here to fase5b_title map to lev 0 through 9 in Awake.
	/// </summary>
	string[] fase1_title = {
		"WATERFALL", 
		"CASCADA"};
	string[] fase1b_title = {
		"JUNGLE", 
		"JUNGLA"};
	string[] fase2_title = {
		"CLIFFS", 
		"ABISMO"};
	string[] fase2b_title = {
		"BRIDGE", 
		"EL PASO"};
	string[] fase3_title = {
		"DESERT", 
		"DESIERTO"};
	string[] fase3b_title = {
		"THE HILL", 
		"LA COLINA"};
	string[] fase4_title = {
		"LAVA VALLEY", 
		"VALLE DE LAVA"};
	string[] fase4b_title = {
		"VOLCANO", 
		"VOLCÁN"};
	string[] fase5_title = {
		"FORTRESS", 
		"FORTALEZA"};
	string[] fase5b_title = {
		"T-REX", 
		"T-REX"};
	string[] wave_text = {
		"WAVE 1", 
		"OLEADA 1"};
	string[] wave2_text = {
		"WAVE 2", 
		"OLEADA 2"};
	string[] hits_text = {
		"HITS", 
		"ACIERTOS"};
	string[] accu_text = {
		"AIM %", 
		"PUNTERÍA %"};
	string[] lives_text = {
		"LIVES", 
		"VIDAS"};
	string[] total_text = {
		"TOTAL", 
		"TOTAL"};

	string[] points_text = {
		"POINTS", 
		"PUNTOS"};
	string[] unlock_text = {
		"UNLOCKED", 
		"DESBLOQUEADA"};
	string[] completed_text = {
		"100% COMPLETED", 
		"COMPLETADA 100%"};
	string[] no_completed_text = {
		"COMPLETED %", 
		"% COMPLETADO"};
	string[] press_text = {
		"PRESS \"ACTION\" TO CONTINUE", 
		"PULSA \"ACCIÓN\" PARA CONTINUAR"};
	string[] hiscore_text = {
		"NEW HI-SCORE", 
		"NUEVO RÉCORD"};
	string[] hiscore_simple_text = {
		"HI-SCORE", 
		"RÉCORD"};
	string[] closed_text = {
		"CLOSED", 
		"CERRADA"};
	string[] buy_text = {
		"BUY TO PLAY ALL MISSIONS AND WAVES, SCORING, COMPETITIONS... ¡AND DISABLE ADS!", 
		"COMPRA PARA JUGAR A TODAS LAS MISIONES Y OLEADAS, PUNTUACIONES, COMPETICIÓN Y ¡SIN ANUNCIOS!"};

	string[] crates_found_yes = {
		"CRATES FOUND", 
		"COFRES ENCONTRADOS"};
	string[] crates_found_no = {
		"NO CRATES FOUND", 
		"NO HAS ENCONTRADO NINGÚN COFRE"};
	//FIN LANG

	public Animator scoreanim;

	private float timer;

	/// <summary>
	/// Per-frame multiplier for the hits and aim counters: 1 while there is something to count, 0
	/// when the stage total is zero, so nothing is added.
	/// </summary>
	private int step_int;

	/// <summary>
	/// Animated total shown while counting. The aim and special stages cap it at FINAL_score.
	/// </summary>
	private int total_score;

	/// <summary>
	/// Target of the tally and the amount credited to player_money on exit. It is shown in place of
	/// total_score once score_out is set.
	/// </summary>
	private int FINAL_score;
	private int HITS_score;
	private int AIM_score;


	/// <summary>
	/// A go_ahead flag marks a stage that is counting. The hits and aim flags stay set across
	/// frames until their bucket empties; the special flags are cleared in the same frame their
	/// points are applied.
	/// </summary>
	private bool HITS_go_ahead;
	private bool AIM_go_ahead;

	private bool SP1_go_ahead;
	private bool SP2_go_ahead;
	private bool SP3_go_ahead;
	private bool STARS_go_ahead;

	/// <summary>
	/// These start as copies of the hit and accuracy totals and are counted down by 4 per frame,
	/// floored at 0.
	/// </summary>
	private int HITS_start;
	private int AIM_start;
	private int AIM_total;
	/// <summary>
	/// Guards the per-frame increments; a false value skips one frame's increment and is set back
	/// to true.
	/// </summary>
	private bool flicky = true;
	private bool first_start = true;
	private int i2;
	public GameObject Sello_wave;
	public GameObject Sello_completed;
	public  GameObject[] Completed_stage_image;
	public GameObject Completed_stage_name;
	public Text completed_message;
	public GameObject Completed_text;
	public GameObject back_unlocked_text;
	public GameObject push_text;
	public GameObject locked;
	public GameObject unlocked;
	bool unlocked_on;
	bool audio_completada_on;
	/// <summary>
	/// Awake overwrites this from PlayerPrefs, and it indexes every string table.
	/// </summary>
	[Tooltip("0 ENG 1 ESP 2 GER 3 FRA 4 ITA")]
	public int LANGUAGE;
	public Text text_mission_text;
	public Text Hiscore;
	public Transform cam_score;
	public Text Record_text;
	public Text Record_n;
	public Text Record_player;
	/// <summary>
	/// Prompt text fetched from push_text in Awake; Start hides it by setting alpha 0 through A.
	/// </summary>
	Text press_message;
	float trans_press;
	bool blink_trans_press;
	float timing_press;
	bool go_blink_press;
	Color A = Color.white;
	/// <summary>
	/// juga is the current player index used to build the P&lt;n&gt; keys. lev is
	/// last_played_mission minus one. lives_max is the life count capped at 5 for the lives bonus.
	/// </summary>
	int juga, lev, lives_max;
	/// <summary>
	/// Stored high score for this mission, read in Awake from the L&lt;lev&gt;HI key.
	/// </summary>
	int previous_hiscore;
	//LOCK FLASH STUFF
	public GameObject lock_flash;
	public Text lock_flash_text;
	int campa2;

	/// <summary>
	/// tick_scale drives the pulsing of the total text. ticky_scale_counter is its scale, growing
	/// from 1 at 2 per second and wrapping above 1.2, so one pulse lasts about 0.1 seconds.
	/// </summary>
	bool tick_scale;
	float ticky_scale_counter = 1;
	/// <summary>
	/// Single-pulse timer. A special stage sets it to 0.1, and Update runs it up to 0.22 before
	/// stopping the pulse, which gives about 0.12 seconds of pulsing.
	/// </summary>
	float ticky_single_counter;
	public GameObject star_flash;
	public Text star_flash_text;
	/// <summary>
	/// Copied from main_menu_GAME_SETUP.DEMO in Awake; the total text is re-shown after a blink
	/// only when it is 0.
	/// </summary>
	int comprada;
	public Text closed;
	public Text oleada_closed;
	public Text buy;
	public GameObject buy_icon;
	/// <summary>
	/// Full points of the hits and aim rows, used to cap their counted displays.
	/// </summary>
	int parcial_HITS_score;
	int parcial_AIM_score;
	/// <summary>
	/// Buckets hold ten times the hit count and the accuracy, so a countdown of 4 per frame is
	/// finer than one unit. The remaining value shown is the bucket divided by 10.
	/// </summary>
	int hits_buck;
	int hits_score_buck;
	int aim_buck;
	int aim_score_buck;
	public Text number_of_crates;
	public Animator crate_found;
	public GameObject circle_crates_found;
	public GameObject crate_found_empty;
	bool count_energy;
	float energy_target_reduction;

	public Text nav_score;
	int compensa_hits;
	/// <summary>
	/// Set to 6 when there were no hits, which moves the hits stage from second 8 to second 2.
	/// </summary>
	int resta_tiempo_low_hits;
	/// <summary>
	/// Seconds the crate intro has shown. While crate_full is set, Update returns early until this
	/// passes 3.
	/// </summary>
	float counter_crate_full;
	bool crate_full;
	public Text crates_yes_no;
	public Text crates_no;
	public Button home_nav;
	public Button upg_nav;

	public Text completed_xp_n;
	public GameObject xp_counter;
	public Text no_completed;
	/// <summary>
	/// Wave duration from PlayerPrefs. A value of 100 or more counts as completed and is replaced
	/// by 200, which selects a fixed XP fill of 0.3.
	/// </summary>
	int duracion_a_xp;
	float counter_xp_update;
	/// <summary>
	/// Sends one XP update a second after the screen starts. Awake clears it from mission level 5
	/// on, so no update is sent then.
	/// </summary>
	bool XP_UPDATE_ON=true;

	public Animator glow_money_nav;

	public Color offline_color;
	public GameObject offline_cross;
	public GameObject offline_text;
	/// <summary>
	/// Offline mode from PlayerPrefs. When offline with remove_ads at 0, the buck animation and the
	/// money credit are skipped.
	/// </summary>
	bool is_offline;
	/// <summary>
	/// Set on exit so that later hits, aim and headshot triggers no longer start the tick sound.
	/// </summary>
	bool ya_sale;
	/// <summary>
	/// Runs before Start, so the labels and lev are ready when Start uses them.
	/// </summary>
	private void Awake()
	{
		LANGUAGE = PlayerPrefs.GetInt ("LANGUAGE");
		Debug.Log ("language score");
		Debug.Log (LANGUAGE);
		comprada = main_menu_GAME_SETUP.DEMO;
		int mission_check_xp = PlayerPrefs.GetInt ("level_game");
		if (mission_check_xp >= 5) {
			XP_UPDATE_ON = false;
		}

		if (PlayerPrefs.GetInt ("offline_mode") == 1) {
			is_offline = true;
		} else {
			is_offline = false;
		}
		// Offline without remove_ads and with name_a_int8 at 301, the money counter is hidden and
		// the offline marker shown. Any other offline case without remove_ads leaves these objects
		// as set in the scene.
		if (is_offline == true) {
			
			if (PlayerPrefs.GetInt ("remove_ads") == 0) {
				
				if (PlayerPrefs.GetInt ("name_a_int8") == 301) {
					buck.gameObject.SetActive (false);
					offline_cross.SetActive (true);
					offline_text.SetActive (true);
					textos_score [0].color = offline_color;
				}
				
			} else {
				buck.gameObject.SetActive (true);
				offline_cross.SetActive (false);
				offline_text.SetActive (false);
				textos_score [0].color = Color.white;
			}
		} else {
			buck.gameObject.SetActive (true);
			offline_cross.SetActive (false);
			offline_text.SetActive (false);
			textos_score [0].color = Color.white;
		}


		press_message = push_text.GetComponent<UnityEngine.UI.Text> ();

		// These labels depend only on LANGUAGE, so they are set once here.
		textos_score [17].text = press_text [LANGUAGE].ToString ();

		textos_score [9].text = hits_text [LANGUAGE].ToString ();
		textos_score [10].text = accu_text [LANGUAGE].ToString ();
		textos_score [11].text = lives_text [LANGUAGE].ToString ();
		textos_score [12].text = total_text [LANGUAGE].ToString ();
		textos_score [13].text = points_text [LANGUAGE].ToString ();
		textos_score [14].text = unlock_text [LANGUAGE].ToString ();
		textos_score [16].text = completed_text [LANGUAGE].ToString ();
		closed.text = closed_text [LANGUAGE].ToString ();
		oleada_closed.text = wave2_text [LANGUAGE].ToString ();
		buy.text = buy_text [LANGUAGE].ToString ();

		Hiscore.text = hiscore_text [LANGUAGE].ToString ();
		lock_flash_text.text = unlock_text [LANGUAGE].ToString ();
		// The player name comes from the P<n>name key of the current player.
		juga=PlayerPrefs.GetInt("CurrentPlayer");
		active_P.text=PlayerPrefs.GetString("P"+juga.ToString()+"name");


		// last_played_mission is stored one-based, and lev is its zero-based index. A value
		// outside 0..9 leaves stage_text unchanged.
		lev = PlayerPrefs.GetInt ("last_played_mission")-1;
		text_mission_text.text = fase_title [LANGUAGE].ToString ();
		if (lev == 0) {
			stage_text.text = fase1_title [LANGUAGE].ToString ();
		}
		if (lev == 1) {
			stage_text.text = fase1b_title [LANGUAGE].ToString ();
		}
		if (lev == 2) {
			stage_text.text = fase2_title [LANGUAGE].ToString ();
		}
		if (lev == 3) {
			stage_text.text = fase2b_title [LANGUAGE].ToString ();
		}
		if (lev == 4) {
			stage_text.text = fase3_title [LANGUAGE].ToString ();
		}
		if (lev == 5) {
			stage_text.text = fase3b_title [LANGUAGE].ToString ();
		}
		if (lev == 6) {
			stage_text.text = fase4_title [LANGUAGE].ToString ();
		}
		if (lev == 7) {
			stage_text.text = fase4b_title [LANGUAGE].ToString ();
		}
		if (lev == 8) {
			stage_text.text = fase5_title [LANGUAGE].ToString ();
		}
		if (lev == 9) {
			stage_text.text = fase5b_title [LANGUAGE].ToString ();
		}
		// Hi-score keys are built as L<lev>HI and L<lev>HIname.
		int new_hi_name = PlayerPrefs.GetInt ("L" + lev.ToString () + "HIname");
		previous_hiscore = PlayerPrefs.GetInt ("L" + lev.ToString () + "HI");
	}

	/// <summary>
	/// Reads the wave results from stage_manager statics, so it relies on them still holding the
	/// finished wave.
	/// </summary>
	void Start(){

		duracion_a_xp = PlayerPrefs.GetInt ("duracion_partida");
		Debug.Log ("Duracion partida");
		Debug.Log (duracion_a_xp);
		// For example, 40 stays 40 and shows the completed % text, while 130 becomes 200 and shows
		// the completed seal.
		if (duracion_a_xp >= 100) {
			duracion_a_xp = 200;
			Sello_completed.SetActive (true);
			no_completed.gameObject.SetActive (false);
		} else {
			Sello_completed.SetActive (false);
			no_completed.gameObject.SetActive (true);
			no_completed.text = no_completed_text [LANGUAGE].ToString ();
		}
		completed_xp_n.text = duracion_a_xp.ToString ();
		home_nav.interactable = false;
		upg_nav.interactable = false;
		circle_crates_found.SetActive (false);
		crate_found.gameObject.SetActive (false);
		number_of_crates.gameObject.SetActive (false);
		crate_found_empty.SetActive (false);
		crates_no.gameObject.SetActive (false);
		// Same zero-based index as lev. The crate count for this mission comes from
		// full_crates<index>.
		int mission_score = PlayerPrefs.GetInt ("last_played_mission") - 1;
		int crates_for_score = PlayerPrefs.GetInt ("full_crates"+mission_score.ToString());
		// A game over discards any crates found.
		if (stage_manager.GAMEOVER_ON == true) {
			crates_for_score = 0;
		}
		Debug.Log ("GAMEOVER_ON "+stage_manager.GAMEOVER_ON.ToString());
		Debug.Log ("last played mission= " + mission_score.ToString());

		Debug.Log ("Score ha generado SEGUN LA LISTA este numero de crates");
		Debug.Log (crates_for_score);
		// With no crates the score panel slides in at once; otherwise crate_full makes Update hold
		// for 3 seconds first. crate_left and crate_right are saved as 0 per crate found: one
		// crate sets only left to 0, two or more set both.
		if (crates_for_score == 0) {
			crates_yes_no.text = crates_found_no [LANGUAGE].ToString ();
			crate_found_empty.SetActive (true);
			scoreanim.SetBool("score_in",true);
			PlayerPrefs.SetInt ("crate_left", 1);
			PlayerPrefs.SetInt ("crate_right", 1);
		} else {
			crates_yes_no.text = crates_found_yes [LANGUAGE].ToString ();
			crate_full = true;
			crate_found.gameObject.SetActive (true);
			circle_crates_found.SetActive (true);
			number_of_crates.gameObject.SetActive (true);
			crate_found.SetBool ("glow_crates", true);
			number_of_crates.text = crates_for_score.ToString ();
			if (crates_for_score == 1) {
				PlayerPrefs.SetInt ("crate_left", 0);
				PlayerPrefs.SetInt ("crate_right", 1);
			} else {
				PlayerPrefs.SetInt ("crate_left", 0);
				PlayerPrefs.SetInt ("crate_right", 0);
			}
		}

		audio_completada_on = false;
		timing_press = 0;
		go_blink_press = false;
		A.a = 0;
		press_message.color = A;
		blink_trans_press = true;
		trans_press = 0;
		tick_scale = false;
		ticky_scale_counter = 1;
		ticky_single_counter = 0;

		if (stage_manager.wave_n == 0) {
			textos_score [15].text = wave_text [LANGUAGE].ToString ();
		} else {
			textos_score [15].text = wave2_text [LANGUAGE].ToString ();
		}
		Headshots_points.text = "0";
		Doublekills_points.text = "0";
		Lives_points.text = "0";
		Headshots_GO.SetActive (false);
		Doublekills_GO.SetActive(false);
		Lives_GO.SetActive (false);


		// Counters are zeroed before being loaded from stage_manager.
		HShots_total = 0;
		DKills_total = 0;
		Lives_total = 0;
		HITS_start = 0;
		AIM_start = 0;
		HITS_total = 0;
		AIM_total = 0;
		SHOTS_total = 0;
		HITS_score = 0;
		AIM_score = 0;

		HITS_stop_count = false;
		AIM_stop_count = false;
		SP1_stop_count = false;
		SP2_stop_count = false;
		SP3_stop_count = false;
		STARS_stop_count = false;


		HITS_go_ahead = false;
		AIM_go_ahead = false;
		SP1_go_ahead = false;
		SP2_go_ahead = false;
		SP3_go_ahead = false;
		STARS_go_ahead = false;
		TIMER_score = 0;
		// campaign_started below 2 keeps the stage locked until the timed unlock in Update; 2 or
		// more shows it unlocked right away.
		campa2=PlayerPrefs.GetInt("P"+juga+"campaign_started");
		if (campa2 < 2) {
			unlocked_on = false;
		} else {
			unlocked_on = true;
			locked.SetActive (false);
			unlocked.SetActive (true);

		}
		// Hides the first six completion images. The one for lev is re-shown only after a second
		// wave in game type 1.
		for (int i2 = 0; i2 < 6; i2++) {
			Completed_stage_image [i2].SetActive (false);
		}
		// Completion and lock panels show only when wave_n is 1 and TYPE_of_GAME is 1; the other
		// two cases hide them.
		if (stage_manager.wave_n == 0) {
			Completed_stage_name.SetActive (false);
			Completed_text.SetActive (false);
			locked.SetActive (false);
			unlocked.SetActive (false);
			back_unlocked_text.SetActive (false);
		}
		if (stage_manager.wave_n == 1 && launch_card.TYPE_of_GAME == 0) {
			Completed_stage_name.SetActive (false);
			Completed_text.SetActive (false);
			locked.SetActive (false);
			unlocked.SetActive (false);
			back_unlocked_text.SetActive (false);
		}
		if (stage_manager.wave_n == 1 && launch_card.TYPE_of_GAME == 1) {
			Completed_stage_image [lev].SetActive (true);
			completed_message.text = wave2_text [LANGUAGE].ToString () + " " + completed_text [LANGUAGE].ToString ();
			Completed_stage_name.SetActive (true);
			Completed_text.SetActive (true);
			if (campa2 < 2) {
				locked.SetActive (true);
			}
			if (campa2 < 2) {
				unlocked.SetActive (false);
			}
			back_unlocked_text.SetActive (true);


		}
		// lives_max caps the lives bonus at 5 lives, which is at most 10000 points.
		Lives_total = stage_manager.lives_n;
		lives_max=Lives_total;

		if (lives_max > 5) {
			lives_max = 5;
		}

		HShots_total = stage_manager.HEADSHOTS_wave_n;
		DKills_total = stage_manager.DOUBLEKILL_wave_n;
		HITS_total = stage_manager.HITS_wave_n;
		SHOTS_total = stage_manager.SHOTS_wave_n;

		if (HITS_total == 1) {
			compensa_hits = 1;
		}
		if (HITS_total == 0) {
			resta_tiempo_low_hits = 6;
		}

		// No shots means zero accuracy and zero hits. Otherwise accuracy is hits over shots as a
		// rounded percent, clamped to 0..100: for example, 47 of 125 gives 37.6, rounded to 38.
		if (SHOTS_total == 0) {
			AIM_total = 0;
			HITS_total = 0;
		} 
		else{
			AIM_total = Mathf.RoundToInt((float)HITS_total/SHOTS_total*100);
		}

		if (AIM_total > 100) {
			AIM_total = 100;
		}
		if (AIM_total < 0) {
			AIM_total = 0;
		}
		// Buckets start at ten times the counts: 47 hits give 470 and 38% gives 380.
		HITS_start = HITS_total;
		AIM_start = AIM_total;
		hits_buck = HITS_start*10;
		aim_buck = AIM_start*10;
		textos_score [1].text = HITS_start.ToString();
		textos_score [5].text = AIM_start.ToString();
		textos_score [4].text = HITS_value.ToString();
		textos_score [8].text = AIM_value.ToString();
		textos_score [2].text = "0";
		textos_score [6].text = "0";
		Headshots.text = HShots_total.ToString();
		Doublekills.text = DKills_total.ToString();
		Lives.text = Lives_total.ToString();

		total_score = 0;

		// total_score starts at 0 and counts up toward this sum of hits, accuracy, headshots and
		// doublekills at their point values.
		FINAL_score=total_score+(HITS_total*HITS_value+AIM_total*AIM_value+HShots_total*headshot_value+DKills_total*doublekill_value);
		parcial_HITS_score=HITS_total*HITS_value;
		parcial_AIM_score=AIM_total*AIM_value;
		textos_score [0].text = total_score.ToString();

		// On the second wave only the first star is touched: its out flag is cleared if it is
		// active, and then it is hidden.
		if (stage_manager.wave_n == 1) {
			for(int i2=0; i2<1; i2++){
				if (stars [i2].gameObject.activeSelf) {
					Animator st = stars [i2].GetComponent<Animator> ();
					st.SetBool ("out", false);
				}
			}

			for (int i2 = 0; i2 < 1; i2++) {
				stars [i2].SetActive (false);
			}

		}

	}

	/// <summary>
	/// Credits FINAL_score to player_money only when online or when remove_ads is 1. Each call adds
	/// it again, and Invoke switches the money glow off one second later.
	/// </summary>
	void yes_money_score(){
		if (is_offline == false || PlayerPrefs.GetInt ("remove_ads") == 1) {
			glow_money_nav.SetBool ("item_glow_on", true);
			Invoke ("money_bought_off_glow", 1);
			int new_money = PlayerPrefs.GetInt ("player_money");
			new_money=new_money+FINAL_score;
			PlayerPrefs.SetInt ("player_money", new_money);
			nav_score.text = new_money.ToString ();
			textos_score [0].text = total_score.ToString ();
		}
	}
	void money_bought_off_glow(){
		glow_money_nav.SetBool ("item_glow_on", false);
	}
	/// <summary>
	/// Stops the looping tick, credits money, hides the XP, money and buck objects and starts the
	/// exit animations. Setting score_out also makes Update show FINAL_score in place of the
	/// running total.
	/// </summary>
	public void exit_score_missions(){
		ya_sale = true;
		score_audio_source.loop = false;
		yes_money_score ();
		xp_panel.SetActive (false);
		ico_money.SetActive (false);
		buck.gameObject.SetActive (false);
		mission_name.SetBool ("mis_name_off", true);
		scoreanim.SetBool ("score_out",true);
	}

	/// <summary>
	/// A stage trigger and its stage block run in the same frame because the blocks come after the
	/// triggers, so the order of the blocks matters.
	/// </summary>
	void Update(){

		// xp_changed gets 0.3 for a completed wave and otherwise the duration over 500; for
		// example, 50 gives 0.1.
		if (XP_UPDATE_ON) {
			counter_xp_update += Time.deltaTime;
			if (counter_xp_update > 1) {
				XP_UPDATE_ON = false;
				counter_xp_update = 0;
				if (duracion_a_xp == 200) {
					xp_counter.SendMessage ("xp_changed", 0.3f);
				} else {
					xp_counter.SendMessage ("xp_changed", duracion_a_xp/500.0f);
				}
			}
		}

		// While the crate intro plays, the early return also freezes TIMER_score, so every stage
		// time below counts from the end of the intro.
		if (crate_full) {
			counter_crate_full += Time.deltaTime;
			if (counter_crate_full > 3) {
				
				crate_full = false;
				scoreanim.SetBool ("score_in",true);
			}
			else{
				return;
			}
		}

		// A positive value starts a single pulse, which runs until the value passes 0.22 and then
		// resets the scale to 1.
		if (ticky_single_counter > 0) {
			tick_scale = true;
			ticky_single_counter += Time.deltaTime;
			if (ticky_single_counter > 0.22) {
				ticky_single_counter = 0;
				tick_scale = false;
				ticky_scale_counter = 1;
				textos_score [0].gameObject.transform.localScale = new Vector3(ticky_scale_counter,ticky_scale_counter,ticky_scale_counter);
				if (comprada == 0) {
					textos_score [0].gameObject.SetActive (true);
				}
			}
		}

		if (tick_scale) {
			textos_score [0].gameObject.transform.localScale = new Vector3(ticky_scale_counter,ticky_scale_counter,ticky_scale_counter);
			ticky_scale_counter += Time.deltaTime*2;
			// Briefly hides the total near the top of each pulse to make a blink; above 1.2 the
			// scale wraps back to 1.
			if ((ticky_scale_counter > 1.16f)&&(ticky_scale_counter < 1.19f)) {
				textos_score [0].gameObject.SetActive (false);
			}
			if (ticky_scale_counter > 1.2f) {
				ticky_scale_counter = 1;
				if (comprada == 0) {
					textos_score [0].gameObject.SetActive (true);
				}
			}
		}

		// Once score_out is set, the text jumps to FINAL_score.
		if (scoreanim.GetBool ("score_out")) {
			textos_score [0].text = FINAL_score.ToString ();
		}
		else{
			textos_score [0].text = total_score.ToString ();
		}

		TIMER_score += Time.deltaTime;
		// Game type 0 only sets the completion flag at second 6. Other types run the timed unlock
		// at second 4 of the second wave when campaign_started is below 2.
		if (launch_card.TYPE_of_GAME == 0) {
			if (Mathf.CeilToInt (TIMER_score) == time_COMPLETADA_audio && audio_completada_on == false && stage_manager.wave_n == 0) {
				audio_completada_on = true;
			}
			if (Mathf.CeilToInt (TIMER_score) == time_COMPLETADA_audio && audio_completada_on == false && stage_manager.wave_n == 1) {
				audio_completada_on = true;
			}
		

		} else {
			if (campa2 < 2) {

				if (Mathf.CeilToInt (TIMER_score) == time_UNLOCK && unlocked_on == false && stage_manager.wave_n == 1) {
					locked.SetActive (false);
					unlocked.SetActive (true);
					unlocked_on = true;

					lock_flash.SetActive (true);
					Play_unlock ();
				}

			}
		}


		// The hits stage starts once, at second 8, or at second 2 with no hits. With no hits,
		// step_int is 0 and the stage block finishes on its first frame because HITS_total is 0.
		if (Mathf.CeilToInt (TIMER_score) == (time_HITS-resta_tiempo_low_hits) && HITS_go_ahead==false && HITS_stop_count==false) {
			
			HITS_stop_count = true;
			HITS_go_ahead = true;
			if (is_offline == false || PlayerPrefs.GetInt ("remove_ads")==1) {
				buck.SetBool ("buck_on", true);
			}
			if (HITS_total > 0) {
				score_audio_source.loop = true;
				if(ya_sale == false){
					Play_tick ();
				}
			}
			if (HITS_total > 0) {
				step_int = 1;
			} else {
				step_int = 0;
			}
		}
		// The aim stage mirrors the hits stage and starts 2 seconds after the hits count ends.
		if (Mathf.CeilToInt (TIMER_score) == time_AIM && AIM_go_ahead==false && AIM_stop_count==false) {
			
			AIM_stop_count = true;
			AIM_go_ahead = true;
			if (is_offline == false || PlayerPrefs.GetInt ("remove_ads")==1) {
				buck.SetBool ("buck_on", true);
			}
			if (AIM_total > 0) {
				score_audio_source.loop = true;
			}
			if (AIM_total > 0 && ya_sale == false) {
				Play_tick ();
			}
			if (AIM_total > 0) {
				step_int = 1;
			} else {
				step_int = 0;
			}
		}

		// Headshots trigger 2 seconds after the aim count ends. Setting SP1_go_ahead here lets the
		// block below apply them in the same frame.
		if (Mathf.CeilToInt (TIMER_score) == time_SPECIAL1 && SP1_go_ahead== false && SP1_stop_count==false) {
			ticky_single_counter = 0;
			SP1_stop_count = true;
			SP1_go_ahead = true;
			if(ya_sale == false){
				Play_tick ();
			}
		}
		// Doublekills follow one second after headshots, with the special sound.
		if (Mathf.CeilToInt (TIMER_score) == time_SPECIAL2 && SP2_go_ahead== false && SP2_stop_count==false) {
			ticky_single_counter = 0;
			SP2_stop_count = true;
			SP2_go_ahead = true;

			Play_special ();
		}
		// The third special only records that its second has passed; SP3_go_ahead is left false
		// here.
		if (Mathf.CeilToInt (TIMER_score) == time_SPECIAL3 && SP3_go_ahead== false && SP3_stop_count==false) {
			ticky_single_counter = 0;
			SP3_stop_count = true;
			SP3_go_ahead = false;
		}
		if (Mathf.CeilToInt (TIMER_score) == time_STARS && STARS_go_ahead== false && STARS_stop_count==false) {
			STARS_stop_count = true;
		}

		// Each frame adds floor(20 / 2.5) = 8 points and takes 4 from the hit bucket. For example,
		// 47 hits (bucket 470) take 118 frames, about 2 seconds at 60 fps, and add 944 to
		// total_score; the row display is capped at 940.
		if (HITS_start >= 0 && HITS_go_ahead==true) {
			
			tick_scale = true;
			if (flicky==true) {
				hits_score_buck += Mathf.FloorToInt(step_int*(HITS_value/2.5f));
				total_score += Mathf.FloorToInt(step_int*(HITS_value/2.5f));
				HITS_start -= step_int*4;
				hits_buck -= step_int* 4;
			} else {
				flicky = true;
			}

			if(hits_score_buck > parcial_HITS_score){
				hits_score_buck = parcial_HITS_score;
			}

			if (HITS_start < 0) {
				HITS_start = 0;
			}

			textos_score [2].text = hits_score_buck.ToString();

			// The stage ends when the bucket empties or there were no hits. It schedules aim 2
			// seconds on and stops the pulse and the looping sound.
			if (hits_buck <= 0||HITS_total ==0) {
				if (comprada == 0) {
					textos_score [0].gameObject.SetActive (true);
				}
				textos_score [3].text = string.Empty;
				HITS_go_ahead = false;
				if (is_offline == false || PlayerPrefs.GetInt ("remove_ads")==1) {
					buck.SetBool ("buck_on", false);
				}
				time_AIM = Mathf.CeilToInt (TIMER_score) + 2;
				HITS_score = HITS_total * HITS_value;

				tick_scale = false;
				ticky_scale_counter =1;
				textos_score [0].gameObject.transform.localScale = new Vector3(ticky_scale_counter,ticky_scale_counter,ticky_scale_counter);
				if (comprada == 0) {
					textos_score [0].gameObject.SetActive (true);
				}
				score_audio_source.loop = false;
			}
		}

		// Aim adds 4 points and takes 4 bucket units per frame. For example, 38% (bucket 380)
		// takes 95 frames for 380 points, with total_score clamped to FINAL_score.
		if (AIM_start >= 0 && AIM_go_ahead==true) {
			
			tick_scale = true;
			if (flicky==true) {
				aim_score_buck += Mathf.FloorToInt(step_int*(AIM_value/2.5f));
				total_score += Mathf.FloorToInt(step_int*(AIM_value/2.5f));
					if (total_score > FINAL_score) {
						total_score = FINAL_score;
					}
				AIM_start -= step_int*4;
				aim_buck -= step_int* 4;
			} else {
				flicky = true;
			}

			if(aim_score_buck > parcial_AIM_score){
				aim_score_buck = parcial_AIM_score;
			}
			textos_score [6].text = aim_score_buck.ToString();
			if(AIM_start <0){
				AIM_start = 0;
			}
			// Ending aim schedules headshots 2 seconds later.
			if (aim_buck <= 0||AIM_total == 0) {
				if (comprada == 0) {
					textos_score [0].gameObject.SetActive (true);
				}
				textos_score [7].text = string.Empty;
				tick_scale = false;
				ticky_scale_counter =1;
				textos_score [0].gameObject.transform.localScale = new Vector3(ticky_scale_counter,ticky_scale_counter,ticky_scale_counter);
				if (comprada == 0) {
					textos_score [0].gameObject.SetActive (true);
				}
				AIM_go_ahead = false;
				if (is_offline == false || PlayerPrefs.GetInt ("remove_ads")==1) {
					buck.SetBool ("buck_on", false);
				}
				time_SPECIAL1 = Mathf.CeilToInt (TIMER_score) + 2;
				AIM_score = AIM_total * AIM_value;
				score_audio_source.loop = false;

			}
		}

		// Headshot points are added in one step rather than counted. The pulse runs only if there
		// were any headshots, and doublekills are scheduled one second later.
		if (SP1_go_ahead == true) {
			if (HShots_total != 0) {
				ticky_single_counter = 0.1f;
			}
			SP1_go_ahead = false;
			time_SPECIAL2 = Mathf.CeilToInt (TIMER_score) + 1;
				total_score += HShots_total * headshot_value;
				if (total_score > FINAL_score) {
					total_score = FINAL_score;
				}
			Headshots_points.text = (HShots_total * headshot_value).ToString ();
			Headshots_GO.SetActive (true);

		}
		if (SP2_go_ahead == true) {
			if (DKills_total != 0) {
				ticky_single_counter = 0.1f;
			}
			SP2_go_ahead = false;
			time_SPECIAL3 = Mathf.CeilToInt (TIMER_score) + 1;
				total_score += DKills_total * doublekill_value;
				if (total_score > FINAL_score) {
					total_score = FINAL_score;
				}
			Doublekills_points.text = (DKills_total * doublekill_value).ToString ();

			Doublekills_GO.SetActive (true);
		}
		// The lives bonus is 2000 per life up to lives_max, added in one step and capped at
		// FINAL_score like the others.
		if (SP3_go_ahead == true) {
			ticky_single_counter = 0.1f;
			SP3_go_ahead = false;
			time_STARS = Mathf.CeilToInt (TIMER_score);
				total_score += lives_max * 2000;
				if (total_score > FINAL_score) {
					total_score = FINAL_score;
				}
			Lives_points.text = (lives_max * 2000).ToString ();
			Lives_GO.SetActive (true);
		}
		// The remaining counts are the buckets divided by 10 with integer division: 466 shows 46,
		// and a bucket taken below zero, such as -2, shows 0.
		textos_score [3].text = Mathf.FloorToInt (hits_buck/10).ToString();
		textos_score [7].text = Mathf.FloorToInt (aim_buck/10).ToString();
	}



	/// <summary>
	/// Each Play_ method swaps the clip on this GameObject's AudioSource and restarts it at full
	/// volume, so a new cue cuts off the one playing.
	/// </summary>
	void Play_tick(){
		GetComponent<AudioSource>().clip = score_count_audio;
		GetComponent<AudioSource>().volume = 1; 
		GetComponent<AudioSource>().Play();
	}
		void Play_special(){
		GetComponent<AudioSource>().clip = special_count;
		GetComponent<AudioSource>().volume = 1; 
		GetComponent<AudioSource>().Play();
	}
	void Play_star_score(){
		GetComponent<AudioSource>().clip = star_sfx;
		GetComponent<AudioSource>().volume = 1; 
		GetComponent<AudioSource>().Play();
	}
		void Play_unlock(){
		GetComponent<AudioSource>().clip = unlock;
		GetComponent<AudioSource>().volume = 1; 
		GetComponent<AudioSource>().Play();
	}
		void Play_audio_desbloqueada(){
		GetComponent<AudioSource>().clip = desbloqueada;
		GetComponent<AudioSource>().volume = 1; 
		GetComponent<AudioSource>().Play();
	}
		void Play_audio_completada(){
		GetComponent<AudioSource>().clip = completada;
		GetComponent<AudioSource>().volume = 1; 
		GetComponent<AudioSource>().Play();
	}
		void Play_click(){
		GetComponent<AudioSource>().clip = click;
		GetComponent<AudioSource>().volume = 1; 
		GetComponent<AudioSource>().Play();
	}
}
