using UnityEngine;
using UnityEngine.UI;

public class main_menu_GAME_SETUP : MonoBehaviour

{
	
	int DEMO_type; // 0 none - 1 one iap - 2 one free - 3 five iap - 4 five free
	public static bool CHEATS;
	[Space(16)]
	public Text PLAYER_ACTIVE_name;
	public static int PLAYER_ACTIVE = 0;

	public GameObject CHEATS_panel;
	Color star_color_off = new Color (1f, 1f, 1f, 0f);
	Color star_color_on = new Color (1f, 1f, 1f, 1f);
	public Text L1_hiscore;
	public Text L2_hiscore;
	public Text L3_hiscore;
	public Text L4_hiscore;
	public Text L5_hiscore;
	public Text L1_hiscore_jug;
	public Text L2_hiscore_jug;
	public Text L3_hiscore_jug;
	public Text L4_hiscore_jug;
	public Text L5_hiscore_jug;

	public Text P1_button_name;
	public Text P2_button_name;
	public Text P3_button_name;

	public Button[] StagesButtons;
	public Image[] StagesLocks;
	GameObject star;
	Image star_image;
	Image stage_image;

	public Button cont; // this button show / hide
	public GameObject cont_suggest; // this text is used for dissapearing
	public Text cont_suggest_text; // this text changes language
	public GameObject camp_suggest;
	bool turn_off_hiscorex = true;
	float turn_off_counter;

	public Text menu2_text;
	public Text menu3_text;
	public Text menu4_text;
	public Text menu5_text;
	public Text menu6_text;
	public Text menu7_text;
	public Button Options_but;
	public Text fase1;
	public Text fase2;
	public Text fase3;
	public Text fase4;
	public Text fase5;
	public Text missions_back;
	public Text playchoose;
	public Text playtext;
	public Text playcancel;
	public Text option_gamepad_text;
	public Text option_remote_text;
	public Text option_back_text;
	public Text option_start_text;
	public Text option_start2_text;


	int LANGUAGE;
	string[] back_text = {"BACK", "VOLVER"};
	string[] fase1_title = {"JUNGLE", "JUNGLA"};
	string[] fase2_title = {"CLIFFS", "ABISMO"};
	string[] fase3_title = {"DESERT", "DESIERTO"};
	string[] fase4_title = {"VOLCANO", "VOLCÁN"};
	string[] fase5_title = {"FORTRESS", "FORTALEZA"};
	string[] campaign_start = {"INTRO", "INTRO"};
	string[] menu1 = {"NEW CAMPAIGN", "NUEVA CAMPAÑA"};
	string[] menu1c = {"RESTART CAMPAIGN", "REINICIAR CAMPAÑA"};
	string[] menu1b = {"CONTINUE CAMPAIGN", "CONTINUAR CAMPAÑA"};
	string[] menu2 = {"MISSIONS", "MISIONES"};
	string[] menu3 = {"HI-SCORES", "CLASIFICACIÓN"};
	string[] menu4 = {"PLAYERS", "JUGADORES"};
	string[] menu5 = {"OPTIONS", "OPCIONES"};
	string[] menu6 = {"REGISTER", "REGISTRAR"};
	string[] menu7 = {"BUY", "COMPRAR"};
	string[] playmenu_choose = {"CHOOSE PLAYER", "ELIGE JUGADOR"};
	string[] playmenu_text = {"CHANGE PLAYER NAME", "CAMBIA EL NOMBRE DEL JUGADOR"};
	string[] playmenu_cancel = {"CANCEL", "CANCELAR"};
	string[] register_msg1 = {"REGISTER to increase gameplay TIME", "REGÍSTRATE para aumentar TIEMPO DE JUEGO"};
	string[] register_msg5 = {"REGISTER to play the full WAVE 1", "Regístrate para jugar la OLEADA 1 completa"};
	string[] option_gamepad = {"CONFIGURE <ACTION> BUTTON", "CONFIGURA EL BOTÓN <ACCIÓN>"};
	string[] option_remote = {"CONFIGURE <ACTION> BUTTON", "CONFIGURA EL BOTÓN <ACCIÓN>"};
	string[] option_start = {"START", "COMENZAR"};
	string[] aviso_pad = { "RESTART GAME TO CONFIGURE AGAIN", "POR FAVOR, REINICIA EL JUEGO" };
	string[] mejores_but = { "BEST PLAYER", "MEJOR JUGADOR" };
	string[] player_lang = { "PLAYER", "JUGADOR" };
    string[] progression = { "PROGRESS", "PROGRESO" };
	string[] play_to_unlock_free = { " ", " " };
	string[] play_to_unlock = { "PLAY THE CAMPAIGN TO UNLOCK MISSIONS", "JUEGA LA CAMPAÑA PARA DESBLOQUEAR MISIONES" };
    string[] textito_wave_text = {"WAVE 1", "OLEADA 1"};
    string[] advant1_text = { "Play ALL missions and waves", "Juega TODAS las misiones y oleadas" };
    string[] advant2_text = { "UNLOCK HI-scores and player competition", "Compite entre jugadores" };
    string[] advant3_text = { "Remove ADS", "SIN ANUNCIOS" };
    string[] take_off_text = { "1- PLEASE, TAKE YOUR VR HEADSET OFF", "1- POR FAVOR, QUÍTATE LAS GAFAS VR" };
    string[] tap_text = { "2- TAP THE SCREEN TO OPEN THE STORE", "2- PULSA LA PANTALLA PARA IR A LA TIENDA" };
    string[] not_now_text = { "NOT NOW, THANKS", "AHORA NO, GRACIAS" };
    string[] restore_text = { "RESTORE\nPURCHASE", "RESTAURAR\nCOMPRA" };
	string[] remotepress_text = { "PRESS ANY BUTTON", "PULSA UN BOTON" };

    public Sprite[] cont_mision_image;
	public GameObject continue_mision_img;
	public Text continue_mision_text;

	public Button HISCORES;
	public Button PLAYERS;
	public Button REGISTER;
    public Button BUY;
    public Text register_ONE;
	public Text register_FIVE;

	public Animator Hiscores_mejores;
	public Text hiscores_back;

	public Text mejores_score;
	public Text P1_score_name;
	public Text P2_score_name;
	public Text P3_score_name;

	public Button mejores_score_but;
	public Button P1_score_name_but;
	public Button P2_score_name_but;
	public Button P3_score_name_but;
	public Animator[] score_lines_missions;
	public Text[] score_missions_text;
	public Animator table_mejores;
	public Animator line_best;
	public Text best_texto;
	public Text progress_texto;
	bool hiscore_toggle = false;
	float hiscore_count = 0f;

	bool best_toggle = false;
	float best_count = 0f;

	public Image table_parentesis_left;
	public Image table_parentesis_right;
	public Image best_parentesis_left;
	public Image best_parentesis_right;

	Color whitex;
	public Text mejor_jugador;
	public Text progress_best;
	public Text best_score;
	public Text[] best_of_mission;
    public Text[] best_of_mission_n;
	public Image[] best_play_mis_img;

	public Text aviso_gamepad;
	public Text play_camp_to_unlock;

	public const string COINS_BOOST = "dino_vr_open_key";
	public Text inap;
	public Text comprar_button;
	public Text restore;
	public Text remote_press;

	Animator hiscorex;
	Animator playex;

	public GameObject placa_quitar_demo;
	public GameObject placa2_quitar_demo;
	public GameObject textito_hiscore;
	public GameObject textito_DEMO;
	public Text textito_WAVE1;

	public GameObject placaB_quitar;
	public GameObject placa2B_quitar;
	public GameObject textitoB_hiscore;

	public GameObject BUY_but;

	public GameObject minilock_play;
	public GameObject minilock_hi;

	public Text Advant1;
	public Text Advant2;
	public Text Advant3;
	public Text take_off;
	public Text tap;

	public Text not_now;

	public static int DEMO;

    void Start()
	
	{		
		stage_manager.lives_n = 5;


		if (FINAL_GAME_MANAGER.Forzar_LANGUAGE == -1) {
			LANGUAGE = PlayerPrefs.GetInt ("LANGUAGE");
		} else {
			LANGUAGE = FINAL_GAME_MANAGER.Forzar_LANGUAGE;
		}


		LANGUAGE = PlayerPrefs.GetInt ("LANGUAGE");

        //if there is no player, create player
        if (PlayerPrefs.GetString ("P1name").ToString() == string.Empty) {
			PlayerPrefs.SetString ("P1name", player_lang [LANGUAGE] + " 1");
			PlayerPrefs.SetString ("P2name", player_lang [LANGUAGE] + " 2");
			PlayerPrefs.SetString ("P3name", player_lang [LANGUAGE] + " 3");
		}


		if (DEMO_type >= 3) {
			play_camp_to_unlock.text = play_to_unlock_free [LANGUAGE];
			textito_DEMO.SetActive (true);
            textito_WAVE1.gameObject.SetActive(true);
        } else {
			play_camp_to_unlock.text = play_to_unlock [LANGUAGE];
			textito_DEMO.SetActive (false);
            textito_WAVE1.gameObject.SetActive(false);

        }
        remote_press.text = remotepress_text[LANGUAGE];
		restore.text = restore_text[LANGUAGE];
        textito_WAVE1.text = textito_wave_text[LANGUAGE];
        menu2_text.text = menu2 [LANGUAGE];
		menu3_text.text = menu3 [LANGUAGE];
		menu4_text.text = menu4 [LANGUAGE];
		menu5_text.text = menu5 [LANGUAGE];
		menu6_text.text = menu6 [LANGUAGE];
		menu7_text.text = menu7 [LANGUAGE];
        comprar_button.text = menu7[LANGUAGE];
        fase1.text = fase1_title [LANGUAGE];
		fase2.text = fase2_title [LANGUAGE];
		fase3.text = fase3_title [LANGUAGE];
		fase4.text = fase4_title [LANGUAGE];
		fase5.text = fase5_title [LANGUAGE];
		score_missions_text [0].text = fase1_title [LANGUAGE];
		score_missions_text [1].text = fase2_title [LANGUAGE];
		score_missions_text [2].text = fase3_title [LANGUAGE];
		score_missions_text [3].text = fase4_title [LANGUAGE];
		score_missions_text [4].text = fase5_title [LANGUAGE];
        Advant1.text = advant1_text[LANGUAGE];
        Advant2.text = advant2_text[LANGUAGE];
        Advant3.text = advant3_text[LANGUAGE];
        take_off.text = take_off_text[LANGUAGE];
        tap.text = tap_text[LANGUAGE];
        not_now.text = not_now_text[LANGUAGE];
		missions_back.text = back_text [LANGUAGE];
		hiscores_back.text = back_text [LANGUAGE];
        register_ONE.text = register_msg1 [LANGUAGE];
		register_FIVE.text = register_msg5 [LANGUAGE];
		playchoose.text = playmenu_choose [LANGUAGE];
		playtext.text = playmenu_text [LANGUAGE];
		playcancel.text = playmenu_cancel [LANGUAGE];
		option_gamepad_text.text = option_gamepad [LANGUAGE];
		option_remote_text.text = option_remote [LANGUAGE];
		option_back_text.text = back_text [LANGUAGE];
		option_start_text.text = option_start [LANGUAGE];
		option_start2_text.text = option_start [LANGUAGE];
		aviso_gamepad.text = aviso_pad [LANGUAGE];
		mejor_jugador.text = mejores_but [LANGUAGE];
		best_texto.text = mejores_but [LANGUAGE];
		progress_texto.text = progression [LANGUAGE];

		hiscorex = HISCORES.GetComponent<Animator> ();
		playex = PLAYERS.GetComponent<Animator> ();



		whitex = new Color (1f, 1f, 1f, 0f);

		cont_suggest.SetActive (false);
		SetDemo ();
		Update_scores ();

	}

	void Awake () {


		if (PlayerPrefs.GetInt ("Purchased") == 1) {
			DEMO_type = 0;
			DEMO = 0;
			BUY_but.SetActive(false);
		} else {
			DEMO_type = 3;
			DEMO = 3;
			BUY_but.SetActive (true);
		}

			

		if (DEMO_type >= 3) {
			L5_hiscore_jug.gameObject.SetActive (false);
			L5_hiscore.gameObject.SetActive (false);
			placa_quitar_demo.gameObject.SetActive (false);
			placa2_quitar_demo.gameObject.SetActive (false);
			textito_hiscore.gameObject.SetActive (false);

			L1_hiscore_jug.gameObject.SetActive (false);
			L1_hiscore.gameObject.SetActive (false);
			placaB_quitar.gameObject.SetActive (false);
			placa2B_quitar.gameObject.SetActive (false);
			textitoB_hiscore.gameObject.SetActive (false);
		} else {
			L5_hiscore_jug.gameObject.SetActive (true);
			L5_hiscore.gameObject.SetActive (true);
			placa_quitar_demo.gameObject.SetActive (true);
			placa2_quitar_demo.gameObject.SetActive (true);
			textito_hiscore.gameObject.SetActive (true);


			L1_hiscore_jug.gameObject.SetActive (true);
			L1_hiscore.gameObject.SetActive (true);
			placaB_quitar.gameObject.SetActive (true);
			placa2B_quitar.gameObject.SetActive (true);
			textitoB_hiscore.gameObject.SetActive (true);
		}
			


		// Load previous preferences
		if (PlayerPrefs.GetInt ("CurrentPlayer") != 1 && PlayerPrefs.GetInt ("CurrentPlayer") != 2 && PlayerPrefs.GetInt ("CurrentPlayer") != 3) {
			PlayerPrefs.SetInt ("CurrentPlayer", 1);
			PLAYER_ACTIVE = 1;
		} else {
			PLAYER_ACTIVE = PlayerPrefs.GetInt ("CurrentPlayer");
		}

		if (DEMO_type > 0) {
			PLAYER_ACTIVE = 1;
		}

		if (PLAYER_ACTIVE == 1) {
			PLAYER_ACTIVE_name.text = PlayerPrefs.GetString ("P1name").ToString ();
		}
		if (PLAYER_ACTIVE == 2) {
			PLAYER_ACTIVE_name.text = PlayerPrefs.GetString ("P2name").ToString ();
		}
		if (PLAYER_ACTIVE == 3) {
			PLAYER_ACTIVE_name.text = PlayerPrefs.GetString ("P3name").ToString ();
		}
	}


	void SetDemo () {

		if (DEMO_type == 0 || DEMO_type == 2 || DEMO_type == 3 || DEMO_type == 4) {
			register_ONE.gameObject.SetActive(false);
		}
		if (DEMO_type == 0 || DEMO_type == 1 || DEMO_type == 2 || DEMO_type == 4) {
            register_FIVE.gameObject.SetActive(false);
		}

		if (DEMO_type > 0) {

			PLAYER_ACTIVE = 1;
			PlayerPrefs.SetInt ("CurrentPlayer", 1);
			PlayerPrefs.SetInt ("L1HI", 0);
			PlayerPrefs.SetInt ("L5HI", 0);

			PlayerPrefs.SetInt ("L1HIname", 1);
			PlayerPrefs.SetInt ("L5HIname", 1);

			PlayerPrefs.SetInt("P1level", 0);
			PlayerPrefs.SetInt("P1campaign_started", 0);

			HISCORES.interactable = false;
			PLAYERS.interactable = false;
			minilock_play.SetActive (true);
			minilock_hi.SetActive (true);

		} else {
			HISCORES.interactable = true;
			PLAYERS.interactable = true;
 			minilock_play.SetActive (false);
			minilock_hi.SetActive (false);
		}


	}



	public void calculate_hiscores () {



		for (int i_iii = 0; i_iii < 5; i_iii++) {
			best_play_mis_img [i_iii].gameObject.SetActive (false);
		}

		int n_score = 0;
		int max_score = 0;
		int max_player = 1;
		int padding_progress = 100;


		int n_score_1 = 0;
		int max_player_1 = 1;

		int n_p = 0;
        int max_level_player = 0;


        for (int g_i = 1; g_i < 6; g_i++)
        {
            for (int h_i = 1; h_i < 4; h_i++)
            {
                n_p = PlayerPrefs.GetInt("P" + h_i + "L" + g_i + "_score");
                if (n_p > max_level_player)
                {
                    max_level_player = n_p;
                    max_player_1 = h_i;
                }
            }
            if (max_level_player == 0)
            {
                best_of_mission[g_i - 1].text = "-";
                best_of_mission_n[g_i - 1].text = "0";
            }
            else
            {
                best_of_mission[g_i - 1].text = PlayerPrefs.GetString("P" + max_player_1 + "name");
                best_of_mission_n[g_i - 1].text = max_level_player.ToString();
            }
            max_level_player = 0;
            n_p = 0;
            max_player_1 = 1;
        }

        
		for (int i_i = 1; i_i < 4; i_i++) {

			for (int j_i = 1; j_i < 6; j_i++) {
				
				n_score_1 = PlayerPrefs.GetInt ("P" + i_i + "L" + j_i + "_score");
				n_score = n_score + n_score_1;

				if (n_score_1 == 0) {
					
					padding_progress = padding_progress - 20;

				}
				
            }

			if (n_score > max_score) {
				max_score = n_score;
				max_player = i_i;

			}
		
			if (max_score == 0) {
				progress_best.text = "0";
				mejor_jugador.text = "-";
				best_score.text = "0";

			} else {
                int p_level = PlayerPrefs.GetInt("P" + max_player + "level");
                if (p_level == 0) { p_level = 1; }
                for (int i_iii = 0; i_iii < 5; i_iii++) { best_play_mis_img [i_iii].gameObject.SetActive (false); }
                best_play_mis_img[p_level - 1].gameObject.SetActive(true);
                float n_progress_best = p_level * 20f;
				padding_progress = Mathf.FloorToInt (n_progress_best);
				progress_best.text = padding_progress.ToString ();

                mejor_jugador.text = PlayerPrefs.GetString("P" + max_player + "name");
                best_score.text = max_score.ToString ();

			}

            

            padding_progress = 100;        
            n_score = 0;
						
			}

        int campaign_st = PlayerPrefs.GetInt("P" + max_player + "campaign_started");
        if (campaign_st == 2) { progress_best.text = "100"; }

    }


	public void Update_scores ()
	
	{		//first set correct cue for start/continue menu (don't change, it interferes with intro)

		int player_level = PlayerPrefs.GetInt ("P" + PLAYER_ACTIVE + "level");
		int intro_viewed = PlayerPrefs.GetInt ("P" + PLAYER_ACTIVE + "intro_viewed");
		int started_campaign = PlayerPrefs.GetInt ("P" + PLAYER_ACTIVE + "campaign_started");

		if (player_level == 0) {			
			continue_mision_img.GetComponent<Image>().sprite = cont_mision_image[5];
		}

		if (player_level < 6) {
			if (player_level >= 5) {player_level = 4;}
			continue_mision_img.GetComponent<Image>().sprite = cont_mision_image[player_level + 1];
		}

        int player_level_text = PlayerPrefs.GetInt("P" + PLAYER_ACTIVE + "level");
        if (intro_viewed > 0) {
            cont_suggest_text.text = menu1b [LANGUAGE];

            if (player_level_text == 0) {
                continue_mision_img.GetComponent<Image>().sprite = cont_mision_image[1];
                continue_mision_text.text = fase1_title[LANGUAGE];
            }
        }
		if (player_level_text == 0) {continue_mision_text.text = fase1_title [LANGUAGE];}
		if (player_level_text == 1) {continue_mision_text.text = fase2_title [LANGUAGE];}
		if (player_level_text == 2) {continue_mision_text.text = fase3_title [LANGUAGE];}
		if (player_level_text == 3) {continue_mision_text.text = fase4_title [LANGUAGE];}
		if (player_level_text == 4) {continue_mision_text.text = fase5_title [LANGUAGE];}
		if (player_level_text == 5) {continue_mision_text.text = fase5_title [LANGUAGE];}



		if (started_campaign == 2) {if (PlayerPrefs.GetInt ("P" + PLAYER_ACTIVE + "intro_viewed") > 0) {cont_suggest_text.text = menu1b [LANGUAGE];


					if (player_level_text == 0) {
						continue_mision_img.GetComponent<Image>().sprite = cont_mision_image[1];
						continue_mision_text.text = fase1_title [LANGUAGE];

					}
				}}

		if (player_level_text >= 5) {
			if (PlayerPrefs.GetInt("P" + PLAYER_ACTIVE + "intro_viewed") == 1) {
				player_level_text = 0;
				PlayerPrefs.SetInt("P" + PLAYER_ACTIVE + "level", 0);
			}
			PlayerPrefs.SetInt ("P" + PLAYER_ACTIVE + "campaign_started", 2);
			started_campaign = 2;
			continue_mision_img.GetComponent<Image>().sprite = cont_mision_image[0];
			continue_mision_text.text = campaign_start[LANGUAGE];
			PlayerPrefs.SetInt ("P" + PLAYER_ACTIVE + "intro_viewed", 0);
			cont_suggest_text.text = menu1c [LANGUAGE];
		} else if (started_campaign == 0) {
			cont_suggest_text.text = menu1 [LANGUAGE];
		} else {
			cont_suggest_text.text = menu1b [LANGUAGE];
			if (started_campaign == 2) {if (PlayerPrefs.GetInt ("P" + PLAYER_ACTIVE + "intro_viewed") > 0) cont_suggest_text.text = menu1b [LANGUAGE];}}

		if (started_campaign == 0) {
			cont_suggest_text.text = menu1 [LANGUAGE];
			continue_mision_img.GetComponent<Image>().sprite = cont_mision_image[0];
			continue_mision_text.text = campaign_start[LANGUAGE];
		} else {
			cont_suggest_text.text = menu1b [LANGUAGE];
			if (started_campaign == 2) {if (PlayerPrefs.GetInt ("P" + PLAYER_ACTIVE + "intro_viewed") == 0) {cont_suggest_text.text = menu1c [LANGUAGE];
					continue_mision_img.GetComponent<Image>().sprite = cont_mision_image[0];
					continue_mision_text.text = campaign_start[LANGUAGE];
				};}}

		// second set name of sample player and check cheat
		if (PLAYER_ACTIVE_name.text == "SNATCHO") {
			CHEATS_panel.SetActive (true);
		} else {
			CHEATS_panel.SetActive (false);	
		}

        // third set score board names and levels (this last one, not interesting here)


        L1_hiscore.text = " ";
		L2_hiscore.text = " ";
		L3_hiscore.text = " ";
		L4_hiscore.text = " ";
		L5_hiscore.text = " ";

		#if UNITY_STANDALONE
		#else
		L1_hiscore.text = PlayerPrefs.GetInt ("L1HI").ToString ();
		L2_hiscore.text = PlayerPrefs.GetInt ("L2HI").ToString ();
		L3_hiscore.text = PlayerPrefs.GetInt ("L3HI").ToString ();
		L4_hiscore.text = PlayerPrefs.GetInt ("L4HI").ToString ();
		L5_hiscore.text = PlayerPrefs.GetInt ("L5HI").ToString ();


		#endif

		P1_button_name.text = PlayerPrefs.GetString ("P1name").ToString ();
		P2_button_name.text = PlayerPrefs.GetString ("P2name").ToString ();
		P3_button_name.text = PlayerPrefs.GetString ("P3name").ToString ();

		P1_score_name.text = PlayerPrefs.GetString ("P1name").ToString ();
		P2_score_name.text = PlayerPrefs.GetString ("P2name").ToString ();
		P3_score_name.text = PlayerPrefs.GetString ("P3name").ToString ();

		PLAYER_ACTIVE_name.text = PlayerPrefs.GetString ("P" + PLAYER_ACTIVE + "name").ToString ();

		L1_hiscore_jug.text = string.Empty;
		L2_hiscore_jug.text = string.Empty;
		L3_hiscore_jug.text = string.Empty;
		L4_hiscore_jug.text = string.Empty;
		L5_hiscore_jug.text = string.Empty;


		#if UNITY_STANDALONE
		#else

		L1_hiscore_jug.text = PlayerPrefs.GetString("P" + PlayerPrefs.GetInt("L1HIname") + ("name").ToString());
		L2_hiscore_jug.text = PlayerPrefs.GetString("P" + PlayerPrefs.GetInt("L2HIname") + ("name").ToString());
		L3_hiscore_jug.text = PlayerPrefs.GetString("P" + PlayerPrefs.GetInt("L3HIname") + ("name").ToString());
		L4_hiscore_jug.text = PlayerPrefs.GetString("P" + PlayerPrefs.GetInt("L4HIname") + ("name").ToString());
		L5_hiscore_jug.text = PlayerPrefs.GetString("P" + PlayerPrefs.GetInt("L5HIname") + ("name").ToString());

		#endif


		// Set up start to turn off all stars
		for (int i = 1; i < 6; i++) {
			for (int j = 1; j < 6; j++) {

				star = GameObject.Find ("L" + i + "star" + j);
				if (star != null) {				
					star_image = star.GetComponent<Image> ();
				}
				if (star != null) {					
					star_image.color = star_color_off;
				}
			}
		}
		// Light up for best scores
		for (int i = 1; i < 6; i++) {
			for (int j = 1; j < PlayerPrefs.GetInt ("L" + i + "stars") + 1; j++) {


				if (PlayerPrefs.GetInt ("L" + i + "stars") < 1) {
					break;
				}
				star = GameObject.Find ("L" + i + "star" + j);
				if (star != null) {				
					star_image = star.GetComponent<Image> ();
				}
				if (star != null) {					
					star_image.color = star_color_on;
				}
		}
		}



		for (int i = 0; i < 5; i++) {
			if (started_campaign < 2)
				StagesButtons [i].interactable = false;
		}

		int get_best_player = PlayerPrefs.GetInt ("P" + PLAYER_ACTIVE + "level");

		if (started_campaign > 1)
			get_best_player = 5;
		for (int i = 0; i < get_best_player; i++) {
			stage_image = StagesButtons [i].GetComponent<Image> ();
			stage_image.color = star_color_on;
			StagesButtons [i].interactable = true;
		}

		if (DEMO_type >= 3) {
			StagesButtons [4].interactable = true;
			StagesButtons [0].interactable = true;
		}

		// Show all mini locks
		for (int i = 0; i < 5; i++) {
			if (started_campaign < 2) StagesLocks [i].color = star_color_on;
		}
		// Hide locks of unlocked stages
		for (int i = 0; i < get_best_player; i++) {
			StagesLocks[i].color = star_color_off;
		}

		if (DEMO_type >= 3) {
			StagesLocks[4].color = star_color_off;
			StagesLocks[0].color = star_color_off;
		}

	}

	void LateUpdate () {

		if (turn_off_hiscorex) {
			turn_off_counter += Time.deltaTime;
			if (turn_off_counter > 3f) {
				if (DEMO_type == 0) {
					hiscorex.enabled = true;
					playex.enabled = true;
				}
				turn_off_hiscorex = false;
			}
		
		}





		if (hiscore_toggle) {
			hiscore_count += Time.deltaTime;
			if (hiscore_count > 0.2f) {
				hiscore_count = 0f;
				hiscore_toggle = false;
                for (int j = 0; j < 5; j++){
                    score_lines_missions [j].SetBool ("score_line_on", true);
                }

				best_parentesis_left.color = whitex;
				best_parentesis_right.color = whitex;
			}
		}
		if (best_toggle) {
			best_count += Time.deltaTime;
			if (best_count > 0.1f) {
				best_count = 0f;
				best_toggle = false;
				line_best.SetBool ("best_on",true);
			}
		}
	}







	public void ToggleCheats()

	{



		if (CHEATS == true) {

			CHEATS_panel.SetActive (false);
			CHEATS = false;

		} else {

			CHEATS_panel.SetActive (true);
			CHEATS = true;

		}



	}

	public void CheatsOff () 

	{ 



		CHEATS_panel.SetActive (false);
		CHEATS = false;


	}
	public void DisableCampaignImage()

	{
		continue_mision_img.SetActive (false);
		continue_mision_text.gameObject.SetActive (false);
	}
    
	public void disable_options () 

	{
		Options_but.interactable = false;
		cont.enabled = false;
		cont.interactable = false;
	}

	public void enable_options () 

	{
		Options_but.interactable = true;
		cont.enabled = true;
		cont.interactable = true;
	}

	public void disable_hiplay () {

		HISCORES.gameObject.SetActive(false);
		PLAYERS.gameObject.SetActive(false);
		REGISTER.gameObject.SetActive(false);
		BUY.gameObject.SetActive(false);

		hiscorex.enabled = false;
		playex.enabled = false;
		Options_but.interactable = false;
	}

	public void enable_hiplay () {

		Options_but.interactable = true;

		HISCORES.gameObject.SetActive(true);
		PLAYERS.gameObject.SetActive(true);
		REGISTER.gameObject.SetActive(true);
		BUY.gameObject.SetActive(true);

		hiscorex.enabled = true;
		playex.enabled = true;
	}

	public void HISCORES_ON ()

	{ 

		best_toggle = true;
                


		table_parentesis_left.color = whitex;
		table_parentesis_right.color = whitex;

		best_parentesis_left.color = whitex;
		best_parentesis_right.color = whitex;


		hiscore_toggle = true;

	}

	public void HISCORES_OFF ()

	{ 
		
		table_parentesis_left.color = whitex;
		table_parentesis_right.color = whitex;

		best_parentesis_left.color = whitex;
		best_parentesis_right.color = whitex;




		line_best.SetBool("best_on",false);

        for (int j = 0; j < 5; j++){
            score_lines_missions [j].SetBool ("score_line_on", false);
        }

	}

	public void ScoreMejores () {

		mejores_score_but.interactable = false;
		P1_score_name_but.interactable = true;
		P2_score_name_but.interactable = true;
		P3_score_name_but.interactable = true;
	}

	public void ScoreP1 () {

		mejores_score_but.interactable = true;
		P1_score_name_but.interactable = false;
		P2_score_name_but.interactable = true;
		P3_score_name_but.interactable = true;
	}

	public void ScoreP2 () {

		mejores_score_but.interactable = true;
		P1_score_name_but.interactable = true;
		P2_score_name_but.interactable = false;
		P3_score_name_but.interactable = true;
	}

	public void ScoreP3 () {

		mejores_score_but.interactable = true;
		P1_score_name_but.interactable = true;
		P2_score_name_but.interactable = true;
		P3_score_name_but.interactable = false;
	}

	public void SetMatchOne () {

		PlayerPrefs.SetString("P1name", "ZORBA 1");
		PlayerPrefs.SetString("P2name", "MIRTO 2");
		PlayerPrefs.SetString("P3name", "TULAN 3");
		PlayerPrefs.SetInt ("L1HI", 48000);
		PlayerPrefs.SetInt ("L2HI", 52500);
		PlayerPrefs.SetInt ("L3HI", 36250);
		PlayerPrefs.SetInt ("L4HI", 64000);
		PlayerPrefs.SetInt ("L5HI", 92000);

		PlayerPrefs.SetInt ("L1HIname",1);
		PlayerPrefs.SetInt ("L2HIname",2);
		PlayerPrefs.SetInt ("L3HIname",1);
		PlayerPrefs.SetInt ("L4HIname",1);
		PlayerPrefs.SetInt ("L5HIname",1);


		PlayerPrefs.SetInt ("L1stars",1);
		PlayerPrefs.SetInt ("L2stars",2);
		PlayerPrefs.SetInt ("L3stars",3);
		PlayerPrefs.SetInt ("L4stars",4);
		PlayerPrefs.SetInt ("L5stars",3);

		PlayerPrefs.SetInt ("P1level",5);
		PlayerPrefs.SetInt ("P2level",3);
		PlayerPrefs.SetInt ("P3level",0);

		PlayerPrefs.SetInt ("P1campaign_started",1);
		PlayerPrefs.SetInt ("P2campaign_started",1);
		PlayerPrefs.SetInt ("P3campaign_started",0);

		PlayerPrefs.SetInt ("P1intro_viewed", 0);
		PlayerPrefs.SetInt ("P2intro_viewed", 1);
		PlayerPrefs.SetInt ("P3intro_viewed", 0);


		PlayerPrefs.SetInt ("P1L1_score", 48000);
		PlayerPrefs.SetInt ("P1L2_score", 42000);
		PlayerPrefs.SetInt ("P1L3_score", 36250);
		PlayerPrefs.SetInt ("P1L4_score", 64000);
		PlayerPrefs.SetInt ("P1L5_score", 92000);

		PlayerPrefs.SetInt ("P2L1_score", 42750);
		PlayerPrefs.SetInt ("P2L2_score", 52500);
		PlayerPrefs.SetInt ("P2L3_score", 0);
		PlayerPrefs.SetInt ("P2L4_score", 0);
		PlayerPrefs.SetInt ("P2L5_score", 0);

		PlayerPrefs.SetInt ("P3L1_score", 0);
		PlayerPrefs.SetInt ("P3L2_score", 0);
		PlayerPrefs.SetInt ("P3L3_score", 0);
		PlayerPrefs.SetInt ("P3L4_score", 0);
		PlayerPrefs.SetInt ("P3L5_score", 0);

		PlayerPrefs.SetInt ("CurrentPlayer", 1);
		if (PlayerPrefs.GetString ("GAMEPAD_fire") == string.Empty) {
			PlayerPrefs.SetString ("GAMEPAD_fire", "J1_B0");
			PlayerPrefs.SetInt ("GAMEPAD_fire_id", 17);

			}
		if (PlayerPrefs.GetString ("KEY_fire") == string.Empty) {
			PlayerPrefs.SetString ("KEY_fire", "Joystick1Button2");
			PlayerPrefs.SetInt ("KEY_fire_id", 0);

		}
	}
}
