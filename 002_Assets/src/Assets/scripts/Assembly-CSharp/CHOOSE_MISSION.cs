/*
 * Runs the mission-select screen. It keeps a selected mission index from 0 to 10 and saves it
 * under "current_mission", and Set_Mission redraws the title, costs, map progress and
 * weapon-upgrade hints for that index. Next_Mission and Previous_Mission start the swap animations
 * and set mission_change, and Update then calls Set_Mission about a quarter second later. Update
 * also decides when the play button becomes interactable, from requirements_ok_play_ready (written
 * by Set_Mission), interstitial loading progress, EazyNetChecker status and stored ad and offline
 * flags. Play_Mission deducts the mission's money and gold cost, schedules the fade and loads the
 * scene for that mission after 2.5 seconds.
 */
using Hellmade.Net;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class CHOOSE_MISSION : MonoBehaviour
{
	/// <summary>
	/// Read with Mission_selection as the index, like every per-mission table below, so each must
	/// hold at least 11 entries (indices 0 to 10).
	/// </summary>
	public int[] level_needed;

	public int[] money_needed;

	public int[] gold_needed;

	/// <summary>
	/// Compared in Set_Mission with the stored upgrade level "W{weapon}U1". A lower stored level
	/// turns the firepower row to the warning colours and makes it blink.
	/// </summary>
	public int[] firepower_recommended;

	public int[] ammo_needed_recommended;

	public int[] reload_recommended;

	public Text level_need;

	public Text money_need;

	public Text gold_need;

	public Text level_text;

	/// <summary>
	/// Background pips, three per stat. Set_Mission recolours all three each time it runs.
	/// </summary>
	public Image[] trilev_off_firepower;

	public Image[] trilev_off_ammo;

	public Image[] trilev_off_reload;

	/// <summary>
	/// Filled pips. Set_Mission shows the first N of them, where N is the stored upgrade level for
	/// that stat.
	/// </summary>
	public Image[] trilev_firepower;

	public Image[] trilev_ammo;

	public Image[] trilev_reload;

	public Text requirements_text;

	public Text firepower_recom_text;

	public Text ammo_recom_text;

	public Text reload_recom_text;

	public Image firepower_icon;

	public Image ammo_icon;

	public Image reload_icon;

	/// <summary>
	/// Indexed by current_weapon - 1. Set_Mission hides the first three and then shows the one for
	/// the current weapon.
	/// </summary>
	public GameObject[] weapon_icons;

	public GameObject[] scope_icon;

	public Text weapon_text;

	public Text status_low;

	public Button but_VIEW;

	public Button but_PLAY;

	public Text but_play_text;

	public Text but_view_text;

	public Animator Mission_selector;

	public Animator Mission_panel;

	public Animator marker_anim;

	/// <summary>
	/// Index 0 is the intro entry, which shows the view button instead of play. Indices 1 to 10 are
	/// playable missions.
	/// </summary>
	private int Mission_selection;

	public Image[] mission_image;

	/// <summary>
	/// Set by Next_Mission and Previous_Mission. Update counts counter_change up to 0.249 s before
	/// it redraws and clears both.
	/// </summary>
	private bool mission_change;

	private float counter_change;

	/// <summary>
	/// Count of completed missions, used by OnEnable to light that many path and map entries.
	/// </summary>
	private int last_mision_completed;

	public Image[] recorrido;

	public Image[] map_points;

	public GameObject panel_mission_requires;

	public GameObject texto_intro;

	public GameObject upgrades_enough;

	/// <summary>
	/// Set_Mission replaces a stored 0 with 1. OnEnable reads the raw value, so there a stored 0
	/// selects weapons[0], the empty name.
	/// </summary>
	private int current_weapon;

	/// <summary>
	/// Index into every two-entry text array: 0 picks the first entry, 1 the second.
	/// </summary>
	private int LANGUAGE;

	private Color orange_color = new Color(1f, 0.45f, 0.05f, 1f);

	private Color trilev_off_blue = new Color(0.333f, 0.455f, 0.514f, 1f);

	private Color trilev_off_red = new Color(0.033f, 0.355f, 0.514f, 1f);

	private Color trilev_on_red = new Color(0.333f, 0.655f, 0.814f, 1f);

	private Color icon_low_red = new Color(0.333f, 0.655f, 0.814f, 1f);

	public Text TITLE_mission;

	/// <summary>
	/// Stored upgrade levels of the current weapon, reloaded by Set_Mission from the keys
	/// W{weapon}U1, U2 and U3.
	/// </summary>
	private int firepower_compare;

	private int ammo_compare;

	private int reload_compare;

	/// <summary>
	/// suggest_blink turns on the Update blink when any stat is below its recommendation. The three
	/// flags below choose which labels blink.
	/// </summary>
	private bool suggest_blink;

	private bool firepower_blink;

	private bool ammo_blink;

	private bool reload_blink;

	/// <summary>
	/// Moves between 0.25 and 1. blink_flip sets the direction.
	/// </summary>
	private float alpha_blink;

	private bool blink_flip;

	private Color suggested_blue = new Color(0.655f, 0.769f, 0.824f, 1f);

	private Color blink_blue = new Color(0.655f, 0.769f, 0.824f, 1f);

	private Color blink_white = Color.white;

	private Color A = new Color(1f, 1f, 1f, 1f);

	public Text intro_texto;

	public GameObject main_menu;

	public GameObject fader_choose;

	public Button home_but;

	public Button upg_but;

	public Button next_mission;

	public Button previous_mission;

	/// <summary>
	/// Each text array has two entries and is indexed by LANGUAGE.
	/// </summary>
	private string[] status_firepower_text = new string[2] { "FIRE POWER", "POTENCIA DE FUEGO" };

	private string[] status_ammo_text = new string[2] { "TOTAL AMMO", "MUNICIÓN TOTAL" };

	private string[] status_reload_text = new string[2] { "RELOAD SPEED", "VELOCIDAD RECARGA" };

	private string[] status_low_text = new string[2] { "UPGRADE  RECOMMENDED ", "MEJORA  RECOMENDADA " };

	private string[] level_lang = new string[2] { "LEVEL", "NIVEL" };

	private string[] jugar_text = new string[2] { "PLAY", "JUGAR" };

	private string[] ver_text = new string[2] { "VIEW INTRO", "VER LA INTRO" };

	private string[] require_text = new string[2] { "REQUIREMENTS", "REQUIERE" };

	private string[] intro_text = new string[2]
	{
		"A scientific expedition from Dysan Corporation has disappeared on an island in the Pacific. Our goal is to find the survivors ...",
		"Una expedición científica de la compañía Dysan Corporation ha desaparecido en una isla del Pacífico. Nuestro objetivo: encontrar a los supervivientes..."
	};

	/// <summary>
	/// Index 0 is empty so that stored weapon ids 1 to 3 map straight to names.
	/// </summary>
	private string[] weapons = new string[4] { string.Empty, "DPAS-SG", "MSDX-2", "M3-A1" };

	public GameObject equip_weapon_container;

	private string[] fase0_title = new string[2] { "THE ISLAND", "LA ISLA" };

	private string[] fase1_title = new string[2] { "WATERFALL", "CASCADA" };

	private string[] fase2_title = new string[2] { "JUNGLE", "JUNGLA" };

	private string[] fase3_title = new string[2] { "CLIFFS", "ABISMO" };

	private string[] fase4_title = new string[2] { "BRIDGE", "EL PASO" };

	private string[] fase5_title = new string[2] { "DESERT", "DESIERTO" };

	private string[] fase6_title = new string[2] { "THE HILL", "LA COLINA" };

	private string[] fase7_title = new string[2] { "LAVA VALLEY", "LAVA VALLEY" };

	private string[] fase8_title = new string[2] { "VOLCANO", "VOLCANO" };

	private string[] fase9_title = new string[2] { "FORTRESS", "FORTALEZA" };

	private string[] fase10_title = new string[2] { "T-REX", "T-REX" };

	private bool internet_OK;

	private bool internet_finished_testing;

	/// <summary>
	/// Set true at the start of Set_Mission and cleared when any requirement is unmet. Play_Mission
	/// also clears it, so Update cannot re-enable the play button while a scene is loading.
	/// </summary>
	private bool requirements_ok_play_ready;

	private float no_internet_counter;

	public GameObject no_internet_warning;

	/// <summary>
	/// Public static, so other classes can set it. When it is true, Update starts the mission, and
	/// Play_Mission resets it.
	/// </summary>
	public static bool intersticial_closed;

	public GameObject inster_bar;

	/// <summary>
	/// Grows by 1/20 per second in Update, so the bar passes 0.98 after about 19.6 seconds without
	/// a loaded interstitial.
	/// </summary>
	private float inster_scalex;

	/// <summary>
	/// Once true, the bar stops growing and check_science_play_mission starts the mission without
	/// showing an interstitial.
	/// </summary>
	private bool waiting_for_inster;

	private bool ads_removed;

	public GameObject IAP_go;

	public GameObject rewarded;

	private bool offline_mode;

	private void Awake()
	{
		// Read first, because the label lookup two lines down depends on it.
		LANGUAGE = (PlayerPrefs.GetInt("LANGUAGE"));
		intersticial_closed = false;
		ads_removed = false;
		but_play_text.text = jugar_text[LANGUAGE];
		if (PlayerPrefs.GetInt("offline_mode") == 1)
		{
			offline_mode = true;
			// In offline mode the play label reads "OFFLINE" unless the stored name_a_int8 value
			// is 301 or ads are removed. Those are the same conditions check_science_play_mission
			// uses to allow play offline.
			if (PlayerPrefs.GetInt("name_a_int8") != 301 && PlayerPrefs.GetInt("remove_ads") == 0)
			{
				but_play_text.text = "OFFLINE";
			}
		}
		else
		{
			offline_mode = false;
		}
		// The progress bar is shown only while ads are active. Otherwise ads_removed makes Update
		// enable play from requirements alone.
		if (PlayerPrefs.GetInt("remove_ads") == 0)
		{
			inster_bar.SetActive(true);
		}
		else
		{
			ads_removed = true;
		}
	}

	private void OnEnable()
	{
		// Connection state is reset every time the panel is shown, so play waits for a fresh
		// check.
		intersticial_closed = false;
		no_internet_counter = 0f;
		internet_finished_testing = false;
		internet_OK = false;
		// The check runs only online. OnNetCheckFinished removes itself after each check, so
		// repeated enables do not stack handlers.
		if (!offline_mode)
		{
			EazyNetChecker.UseGoogle204Method();
			EazyNetChecker.StartConnectionCheck();
			EazyNetChecker.OnCheckFinished += OnNetCheckFinished;
		}
		// A saved 0 becomes 1, so reopening the screen lands on the first mission rather than the
		// intro entry.
		Mission_selection = PlayerPrefs.GetInt("current_mission");
		if (Mission_selection == 0)
		{
			Mission_selection = 1;
		}
		Mission_selector.SetInteger("isla_state", Mission_selection);
		Set_Mission();
		Debug.Log("choose mission ON ENABLE");
		last_mision_completed = PlayerPrefs.GetInt("last_mission_completed");
		// Path segments are lit for completed missions, with at most 9. Example: with 4 completed,
		// recorrido 0 to 3 and map_points 0 to 3 turn white, and mission_image 0 to 4 turn white.
		for (int i = 0; i < last_mision_completed; i++)
		{
			if (i < 9)
			{
				recorrido[i].color = A;
			}
		}
		// There is no cap here, so map_points needs at least as many entries as the completed
		// count.
		for (int j = 0; j < last_mision_completed; j++)
		{
			map_points[j].color = Color.white;
		}
		// One more image than completed is lit, so the next unplayed mission also shows in white.
		// The cap is 11.
		for (int k = 0; k < last_mision_completed + 1; k++)
		{
			if (k < 11)
			{
				mission_image[k].color = Color.white;
			}
		}
		current_weapon = PlayerPrefs.GetInt("current_weapon");
		status_low.text = status_low_text[LANGUAGE] + weapons[current_weapon];
		weapon_text.text = weapons[current_weapon];
		Set_Mission();
	}

	/// <summary>
	/// Unsubscribes so that the subscription added in OnEnable lasts for one check only.
	/// </summary>
	private void OnNetCheckFinished()
	{
		EazyNetChecker.OnCheckFinished -= OnNetCheckFinished;
	}

	private void Start()
	{
		// Clears the static game-over flag and sets the localized labels that do not change with
		// the selected mission.
		stage_manager.GAMEOVER_ON = false;
		home_but.interactable = true;
		upg_but.interactable = true;
		next_mission.interactable = true;
		previous_mission.interactable = true;
		but_view_text.text = ver_text[LANGUAGE];
		intro_texto.text = intro_text[LANGUAGE];
		requirements_text.text = require_text[LANGUAGE];
		firepower_recom_text.text = status_firepower_text[LANGUAGE];
		ammo_recom_text.text = status_ammo_text[LANGUAGE];
		reload_recom_text.text = status_reload_text[LANGUAGE];
		level_text.text = level_lang[LANGUAGE];
	}

	private void Update()
	{
		// Three cases: ads active and online, ads active and offline, and ads removed. In every
		// case play is enabled only while requirements_ok_play_ready is true.
		if (!ads_removed)
		{
			if (!offline_mode)
			{
				// While no interstitial is loaded, the bar fills. Past 0.98 the screen stops
				// waiting and allows play if connected and requirements are met.
				if (!instersticial_ads.instersticial_loaded)
				{
					if (!waiting_for_inster)
					{
						inster_scalex += Time.deltaTime / 20f;
						inster_bar.transform.localScale = new Vector3(inster_scalex, 1f, 1f);
						if (inster_scalex > 0.98f)
						{
							waiting_for_inster = true;
							if (internet_OK && requirements_ok_play_ready)
							{
								but_PLAY.interactable = true;
							}
						}
					}
				}
				else
				{
					// Once an interstitial is loaded, the bar is hidden and play depends only on
					// requirements.
					if (requirements_ok_play_ready)
					{
						but_PLAY.interactable = true;
					}
					inster_bar.SetActive(false);
				}
				// Set once the interstitial closes, so the mission starts right after the ad.
				// Play_Mission clears the flag, so this fires once.
				if (intersticial_closed)
				{
					Play_Mission();
				}
				// Refreshed every frame from the checker. While disconnected, the time without a
				// connection adds up in no_internet_counter.
				if (EazyNetChecker.Status == NetStatus.Connected)
				{
					internet_OK = true;
				}
				else
				{
					no_internet_counter += Time.deltaTime;
					internet_OK = false;
				}
			}
			else if (requirements_ok_play_ready && PlayerPrefs.GetInt("name_a_int8") == 301)
			{
				but_PLAY.interactable = true;
			}
		}
		else if (requirements_ok_play_ready)
		{
			but_PLAY.interactable = true;
		}
		// Alpha changes by 1.5 per second and flips direction at 1 and 0.25, so one fade down
		// takes 0.5 s. All three labels are reset to suggested_blue each frame, then the flagged
		// ones get the blinking colour.
		if (suggest_blink)
		{
			if (blink_flip)
			{
				alpha_blink += Time.deltaTime * 1.5f;
				if (alpha_blink > 1f)
				{
					blink_flip = false;
				}
			}
			else
			{
				alpha_blink -= Time.deltaTime * 1.5f;
				if (alpha_blink < 0.25f)
				{
					blink_flip = true;
				}
			}
			blink_blue.a = alpha_blink;
			blink_white.a = alpha_blink;
			firepower_recom_text.color = suggested_blue;
			ammo_recom_text.color = suggested_blue;
			reload_recom_text.color = suggested_blue;
			status_low.color = blink_white;
			if (firepower_blink)
			{
				firepower_recom_text.color = blink_blue;
			}
			if (ammo_blink)
			{
				ammo_recom_text.color = blink_blue;
			}
			if (reload_blink)
			{
				reload_recom_text.color = blink_blue;
			}
		}
		// The 0.249 s delay lets the swap animations play before the content changes. After it,
		// the info panel and marker animation flags are reset.
		if (mission_change)
		{
			counter_change += Time.deltaTime;
			if (counter_change >= 0.249f)
			{
				Mission_panel.SetBool("info_appear", false);
				Set_Mission();
				counter_change = 0f;
				mission_change = false;
				marker_anim.SetBool("marker_out", false);
			}
		}
	}

	public void Next_Mission()
	{
		// 10 is the last mission. The info panel animation is skipped when leaving the intro
		// entry, since the check comes before the increment.
		if (Mission_selection < 10)
		{
			mission_change = true;
			// Blink alpha is restarted at full with the direction flag set, so each swap begins
			// from the same blink state.
			main_menu.SendMessage("Play_swap");
			alpha_blink = 1f;
			blink_flip = true;
			if (Mission_selection != 0)
			{
				Mission_panel.SetBool("info_appear", true);
			}
			Mission_selection++;
			Mission_selector.SetInteger("isla_state", Mission_selection);
			marker_anim.SetBool("marker_out", true);
		}
	}

	public void Previous_Mission()
	{
		if (Mission_selection > 0)
		{
			mission_change = true;
			main_menu.SendMessage("Play_swap");
			alpha_blink = 1f;
			blink_flip = true;
			Mission_selection--;
			// Backward moves use isla_state values 21 - index, kept apart from the forward values
			// 1 to 10. Example: going from 3 to 2 sets 19.
			Mission_selector.SetInteger("isla_state", 21 - Mission_selection);
			marker_anim.SetBool("marker_out", true);
			Mission_panel.SetBool("info_appear", true);
		}
	}

	private void gold_less()
	{
		main_menu.SendMessage("gold_less");
	}

	private void fader_out()
	{
		fader_choose.SetActive(true);
	}

	public void check_science_play_mission()
	{
		// Online: if the bar already gave up waiting, play starts at once. Otherwise, with ads
		// active, an interstitial is shown and Update starts play through intersticial_closed.
		// With ads removed, play starts directly.
		if (!offline_mode)
		{
			if (waiting_for_inster)
			{
				Play_Mission();
				return;
			}
			if (PlayerPrefs.GetInt("remove_ads") == 0)
			{
				GoogleMobileAd.ShowInterstitialAd();
			}
			else
			{
				Play_Mission();
			}
		}
		else if (PlayerPrefs.GetInt("name_a_int8") == 301 || PlayerPrefs.GetInt("remove_ads") == 1)
		{
			Play_Mission();
		}
	}

	public void Play_Mission()
	{
		// Both flags are cleared first, so Update neither calls this again nor re-enables the play
		// button during the load delay.
		intersticial_closed = false;
		requirements_ok_play_ready = false;
		but_PLAY.interactable = false;
		home_but.interactable = false;
		upg_but.interactable = false;
		next_mission.interactable = false;
		previous_mission.interactable = false;
		// Costs are subtracted without a check here. Update enables the play button only while
		// requirements_ok_play_ready is true, which Set_Mission grants only when money and gold
		// cover the cost.
		int player_money = PlayerPrefs.GetInt("player_money");
		PlayerPrefs.SetInt("player_money", player_money - money_needed[Mission_selection]);
		int player_gold = PlayerPrefs.GetInt("player_gold");
		PlayerPrefs.SetInt("player_gold", player_gold - gold_needed[Mission_selection]);
		if (money_needed[Mission_selection] > 0)
		{
			main_menu.SendMessage("money_less");
		}
		if (gold_needed[Mission_selection] > 0)
		{
			Invoke("gold_less", 0.51f);
		}
		// The fade starts after 0.1 s for a free mission. Otherwise it waits 1.5 s, after the
		// money and gold messages, with gold sent at 0.51 s.
		if (money_needed[Mission_selection] == 0 && gold_needed[Mission_selection] == 0)
		{
			Invoke("fader_out", 0.1f);
		}
		else
		{
			Invoke("fader_out", 1.5f);
		}
		PlayerPrefs.SetInt("last_played_mission", Mission_selection);
		exit_cardboard.tck_stop = false;
		// Two missions share each scene. Odd indices set wave_n to 0 and even indices set it to 1.
		// Example: mission 6 loads the desert scene with wave 1. Index 0 loads nothing here.
		if (Mission_selection == 1)
		{
			stage_manager.wave_n = 0;
			Invoke("load_mission", 2.5f);
		}
		if (Mission_selection == 2)
		{
			stage_manager.wave_n = 1;
			Invoke("load_mission", 2.5f);
		}
		if (Mission_selection == 3)
		{
			stage_manager.wave_n = 0;
			Invoke("load_mission_bridge", 2.5f);
		}
		if (Mission_selection == 4)
		{
			stage_manager.wave_n = 1;
			Invoke("load_mission_bridge", 2.5f);
		}
		if (Mission_selection == 5)
		{
			stage_manager.wave_n = 0;
			Invoke("load_mission_desert", 2.5f);
		}
		if (Mission_selection == 6)
		{
			stage_manager.wave_n = 1;
			Invoke("load_mission_desert", 2.5f);
		}
		if (Mission_selection == 7)
		{
			stage_manager.wave_n = 0;
			Invoke("load_mission_volcano", 2.5f);
		}
		if (Mission_selection == 8)
		{
			stage_manager.wave_n = 1;
			Invoke("load_mission_volcano", 2.5f);
		}
		if (Mission_selection == 9)
		{
			stage_manager.wave_n = 0;
			Invoke("load_mission_base", 2.5f);
		}
		if (Mission_selection == 10)
		{
			stage_manager.wave_n = 1;
			Invoke("load_mission_base", 2.5f);
		}
	}

	private void load_mission()
	{
		// Every loader destroys IAP_go and sends "unsuscribe" to rewarded before switching scenes
		// by name.
		UnityEngine.Object.Destroy(IAP_go);
		rewarded.SendMessage("unsuscribe");
		SceneManager.LoadScene("1_JUNGLE");
	}

	private void load_mission_bridge()
	{
		UnityEngine.Object.Destroy(IAP_go);
		rewarded.SendMessage("unsuscribe");
		SceneManager.LoadScene("2_BRIDGE");
	}

	private void load_mission_desert()
	{
		UnityEngine.Object.Destroy(IAP_go);
		rewarded.SendMessage("unsuscribe");
		SceneManager.LoadScene("3_DESERT");
	}

	private void load_mission_volcano()
	{
		UnityEngine.Object.Destroy(IAP_go);
		rewarded.SendMessage("unsuscribe");
		SceneManager.LoadScene("4_VOLCANO");
	}

	private void load_mission_base()
	{
		UnityEngine.Object.Destroy(IAP_go);
		rewarded.SendMessage("unsuscribe");
		SceneManager.LoadScene("5_BASE");
	}

	private void load_intro()
	{
		UnityEngine.Object.Destroy(IAP_go);
		rewarded.SendMessage("unsuscribe");
		SceneManager.LoadScene("0_INTRO");
	}

	/// <summary>
	/// Sets MAIN_MENU_MISSIONS.back_from_intro, disables navigation, and loads the intro scene
	/// after a 2 s fade.
	/// </summary>
	public void View_Intro()
	{
		fader_choose.SetActive(true);
		home_but.interactable = false;
		upg_but.interactable = false;
		next_mission.interactable = false;
		previous_mission.interactable = false;
		MAIN_MENU_MISSIONS.back_from_intro = true;
		Invoke("load_intro", 2f);
	}

	public void Set_Mission()
	{
		// Starts true and is cleared below if any requirement is unmet.
		requirements_ok_play_ready = true;
		mission_name();
		for (int i = 0; i < 3; i++)
		{
			weapon_icons[i].SetActive(false);
			scope_icon[i].SetActive(false);
		}
		current_weapon = PlayerPrefs.GetInt("current_weapon");
		// A stored 0 is treated as weapon 1, so the icon index current_weapon - 1 never drops
		// below 0.
		if (current_weapon == 0) { current_weapon = 1; }
		weapon_icons[current_weapon - 1].SetActive(true);
		// The key is "SNIPER_0" plus the weapon id, for example "SNIPER_02" for weapon 2.
		if (PlayerPrefs.GetInt("SNIPER_0" + current_weapon) == 1)
		{
			scope_icon[current_weapon - 1].SetActive(true);
		}
		if (Mission_selection == 0)
		{
			but_VIEW.gameObject.SetActive(true);
			but_PLAY.gameObject.SetActive(false);
			equip_weapon_container.SetActive(false);
		}
		else
		{
			but_VIEW.gameObject.SetActive(false);
			but_PLAY.gameObject.SetActive(true);
			equip_weapon_container.SetActive(true);
		}
		level_need.text = level_needed[Mission_selection].ToString();
		money_need.text = money_needed[Mission_selection].ToString();
		gold_need.text = gold_needed[Mission_selection].ToString();
		int level_game = PlayerPrefs.GetInt("level_game");
		int player_money = PlayerPrefs.GetInt("player_money");
		int player_gold = PlayerPrefs.GetInt("player_gold");
		Debug.Log("level, money, gold");
		Debug.Log(level_game);
		Debug.Log(player_money);
		Debug.Log(player_gold);
		// Any unmet requirement blocks play. Example: needing level 5 with a stored level_game of
		// 3 disables play and turns level_text orange.
		if (level_needed[Mission_selection] > level_game || money_needed[Mission_selection] > player_money || gold_needed[Mission_selection] > player_gold)
		{
			requirements_ok_play_ready = false;
			but_PLAY.interactable = false;
		}
		money_need.color = Color.white;
		level_text.color = Color.white;
		gold_need.color = Color.white;
		if (level_needed[Mission_selection] > level_game)
		{
			level_text.color = orange_color;
		}
		if (money_needed[Mission_selection] > player_money)
		{
			money_need.color = orange_color;
		}
		if (gold_needed[Mission_selection] > player_gold)
		{
			gold_need.color = orange_color;
		}
		// Hides all 11 mission images and then shows only the selected one.
		for (int j = 0; j < 11; j++)
		{
			mission_image[j].gameObject.SetActive(false);
		}
		mission_image[Mission_selection].gameObject.SetActive(true);
		// Saved here so that OnEnable reopens on this mission. A saved 0 is turned into 1 there.
		PlayerPrefs.SetInt("current_mission", Mission_selection);
		if (Mission_selection == 0)
		{
			panel_mission_requires.SetActive(false);
			texto_intro.SetActive(true);
			upgrades_enough.SetActive(false);
		}
		else
		{
			panel_mission_requires.SetActive(true);
			texto_intro.SetActive(false);
			upgrades_enough.SetActive(true);
		}
		// The same resets and comparisons run on each of the three passes. The pip colours are
		// reset before the comparisons recolour them.
		for (int k = 0; k < 3; k++)
		{
			trilev_off_firepower[k].color = trilev_off_blue;
			trilev_off_ammo[k].color = trilev_off_blue;
			trilev_off_reload[k].color = trilev_off_blue;
			trilev_firepower[k].gameObject.SetActive(false);
			trilev_ammo[k].gameObject.SetActive(false);
			trilev_reload[k].gameObject.SetActive(false);
			trilev_firepower[k].color = Color.white;
			trilev_ammo[k].color = Color.white;
			trilev_reload[k].color = Color.white;
			firepower_icon.color = Color.white;
			ammo_icon.color = Color.white;
			reload_icon.color = Color.white;
			firepower_recom_text.color = suggested_blue;
			ammo_recom_text.color = suggested_blue;
			reload_recom_text.color = suggested_blue;
			status_low.gameObject.SetActive(false);
			// The keys are built from the weapon id, for example "W2U1", "W2U2" and "W2U3" for
			// weapon 2.
			firepower_compare = PlayerPrefs.GetInt("W" + current_weapon + "U1");
			ammo_compare = PlayerPrefs.GetInt("W" + current_weapon + "U2");
			reload_compare = PlayerPrefs.GetInt("W" + current_weapon + "U3");
			suggest_blink = false;
			firepower_blink = false;
			ammo_blink = false;
			reload_blink = false;
			// Below the recommendation: warning palette, blink flags and the status label.
			// Example: stored firepower 1 against a recommendation of 2 shows one filled pip in
			// trilev_on_red and sets firepower_blink.
			if (firepower_compare < firepower_recommended[Mission_selection])
			{
				suggest_blink = true;
				firepower_blink = true;
				status_low.gameObject.SetActive(true);
				firepower_icon.color = icon_low_red;
				for (int j = 0; j < 3; j++)
				{
					trilev_off_firepower[j].color = trilev_off_red;
				}
				for (int j = 0; j < firepower_compare; j++)
				{
					trilev_firepower[j].gameObject.SetActive(true);
					trilev_firepower[j].color = trilev_on_red;
				}
			}
			else
			{
				for (int j = 0; j < 3; j++)
				{
					trilev_off_firepower[j].color = trilev_off_blue;
				}
				for (int j = 0; j < firepower_compare; j++)
				{
					trilev_firepower[j].gameObject.SetActive(true);
					trilev_firepower[j].color = Color.white;
				}
			}
			if (ammo_compare < ammo_needed_recommended[Mission_selection])
			{
				suggest_blink = true;
				ammo_blink = true;
				status_low.gameObject.SetActive(true);
				ammo_icon.color = icon_low_red;
				for (int j = 0; j < 3; j++)
				{
					trilev_off_ammo[j].color = trilev_off_red;
				}
				for (int j = 0; j < ammo_compare; j++)
				{
					trilev_ammo[j].gameObject.SetActive(true);
					trilev_ammo[j].color = trilev_on_red;
				}
			}
			else
			{
				for (int j = 0; j < 3; j++)
				{
					trilev_off_ammo[j].color = trilev_off_blue;
				}
				for (int j = 0; j < ammo_compare; j++)
				{
					trilev_ammo[j].gameObject.SetActive(true);
					trilev_ammo[j].color = Color.white;
				}
			}
			if (reload_compare < reload_recommended[Mission_selection])
			{
				suggest_blink = true;
				reload_blink = true;
				status_low.gameObject.SetActive(true);
				reload_icon.color = icon_low_red;
				for (int j = 0; j < 3; j++)
				{
					trilev_off_reload[j].color = trilev_off_red;
				}
				for (int j = 0; j < reload_compare; j++)
				{
					trilev_reload[j].gameObject.SetActive(true);
					trilev_reload[j].color = trilev_on_red;
				}
			}
			else
			{
				for (int j = 0; j < 3; j++)
				{
					trilev_off_reload[j].color = trilev_off_blue;
				}
				for (int j = 0; j < reload_compare; j++)
				{
					trilev_reload[j].gameObject.SetActive(true);
					trilev_reload[j].color = Color.white;
				}
			}
		}
	}

	/// <summary>
	/// Chooses the localized title by index. Indices outside 0 to 10 leave the previous title
	/// unchanged.
	/// </summary>
	private void mission_name()
	{
		if (Mission_selection == 0)
		{
			TITLE_mission.text = fase0_title[LANGUAGE];
		}
		if (Mission_selection == 1)
		{
			TITLE_mission.text = fase1_title[LANGUAGE];
		}
		if (Mission_selection == 2)
		{
			TITLE_mission.text = fase2_title[LANGUAGE];
		}
		if (Mission_selection == 3)
		{
			TITLE_mission.text = fase3_title[LANGUAGE];
		}
		if (Mission_selection == 4)
		{
			TITLE_mission.text = fase4_title[LANGUAGE];
		}
		if (Mission_selection == 5)
		{
			TITLE_mission.text = fase5_title[LANGUAGE];
		}
		if (Mission_selection == 6)
		{
			TITLE_mission.text = fase6_title[LANGUAGE];
		}
		if (Mission_selection == 7)
		{
			TITLE_mission.text = fase7_title[LANGUAGE];
		}
		if (Mission_selection == 8)
		{
			TITLE_mission.text = fase8_title[LANGUAGE];
		}
		if (Mission_selection == 9)
		{
			TITLE_mission.text = fase9_title[LANGUAGE];
		}
		if (Mission_selection == 10)
		{
			TITLE_mission.text = fase10_title[LANGUAGE];
		}
	}
}
