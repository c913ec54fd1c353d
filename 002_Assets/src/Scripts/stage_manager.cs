using UnityEngine;
using UnityEngine.SceneManagement;
using System.Collections.Generic;
using UnityEngine.UI;
using TouchControlsKit;

/// <summary>
/// Per-scene controller for weapon choice, sensitivity, pause, audio fade, health bar, waves,
/// intros and game over. Its static fields are shared with other scripts and keep their values
/// across scene loads.
/// </summary>
public class stage_manager : MonoBehaviour {

	public GameObject[] WEAP_active;
	public GameObject[] panel_weapon_info;

	public Animator bounds_anim;
	float bounds_off_counter = 0;
	public GameObject bounds_exit_but;


	public GameObject bounds_listener;

	public GameObject tck_canvas;

	public GameObject[] fire_icons;

	public static int energy =1;//esto no se usa
	public static int lives_n =5;
	public static bool fader_toggle = true;

	public static int hits_energy;//esto hace hostiar al player, va en la luz,
	bool reduce_energy= false;//determina si acabamos de impactar y debo reducir la barra energia
	float energy_target_reduction;
	Vector3 health_scale;
	public GameObject Player_Health_Bar;


	public float w1_duracion ;// protas    60
	public float w2_duracion ;// rapas     140

	public int estado;//va por numeros, set inicial del estado de mando en el player, patch para patch, saltar a patch n en escena 1
	public static int estado_static;//con esta no afecto al asiganr el estado en start, porque se lee despues de leer el de start

#region intros y sceneries y lights

	//lights
	Light[] all_lights;

	//intros
	public List<GameObject> intros;

	//sceneries
	public List<GameObject> sceneries;

	//sreenpanel faders
	public List<GameObject> sprite_fadex;//los que faden en el intro

	//fader en medio de las waves
	public SpriteRenderer fader_stages;

    public List<GameObject> lights_off;
    public Animator wave;

	public int wave_start_test;//este llega del menu o del scene tester donde selecciono la wave

	public bool salta_intros;// enciende o apaga los intros en cada escenario, desde el menu o del scene tester
	bool MENU_manda;
	public static bool salta_intros_static;///llega del menu o del scene tester

	public List<float> duracion_intros;//de cada wave intro... waves

	#endregion


    public static int wave_n = 0;//lo sabe todo el mundo
	public static bool wave_up = false;

	public static bool god_mode = false;

	//lo que envia la consola a los stages///////////////////////////////
	public bool GODMODE_ON;
	public bool CAMPAIGN;
	public bool CAMPAIGN_VUELTA_2;
	[Tooltip("1-5  0 NO FORZAR")]
	public int FORZAR_LEVEL_SKIRMISH;

	//este scrip manda las variables de estatisticas hits y shots
	public static int HITS_wave_n = 0;
	public static int SHOTS_wave_n = 0;
	public static int HEADSHOTS_wave_n = 0;//esto no se usa
	public static int DOUBLEKILL_wave_n = 0;

	public static bool GAMEOVER_ON=false;//player died definitivamente, activa el fader de game over
	float counterf;//es el counter del intro de la wave
	public GameObject[] lives_ui;
	public GameObject[] lives_ui_left;
	
	public static float duracion_intro= 58f;
	
	
	public static float doublekill_timer= 0;
	public static bool doublekill_repeat = false;
	float doublekill_timer2=0;

	bool bounds_on;//activa el sistema de cuenta atras entre waves
	bool bounds_off = true;
	public static bool bounds_start;


	public static float sens_slide;//sensibilidad
	public static float sens_sniper_slide;

	public static bool sniper_on=false;//off on animacion sniper en el player
	public static bool tck_stop=false;


	#region menu pause
	public GameObject Pause_panel;//panel pausa boton menu

	bool timescale_pause= false;//off on pausa del juego cuando abrimos el menu pausa

	public Slider slider_movement_sens;
	float movement_sens_slider=0;
	public Text movement_sens_text;//numerito sens
	
	public Slider slider_sniper_sens;
	float sniper_sens_slider=0;
	public Text sniper_sens_text;

	public GameObject exit_game_yes_no;

	public GameObject Fader_Game;//fader de game over, bueno y el de exit por menu
	#endregion

	#region complements scale
	float scale_exit=103f;
	#endregion


	#region alistener fade
	bool alistener_fade;//pausa el audio cuando abrimos el menu de pausa
	bool alistener_out;//in : fade in, out fade out
	float alisten= 1;//elvalor del fade del audio
	#endregion
	//exit

	int LANGUAGE;

	public Text sens_title;
	string[] sens_title_text={"CONTROL SENSITIVITY", "SENSIBILIDAD"};
	public Text sniper_sens_title;
	string[] sniper_sens_title_text={"SNIPER SENSITIVITY", "SENSIBILIDAD SNIPER"};
	public Text salir_mision_but_title;
	string[] salir_mision_but_title_text={"EXIT MISSION", "SALIR DE LA MISIÓN"};
	public Text salir_mision_title;
	string[] salir_mision_title_text={"EXIT MISSION", "SALIR DE LA MISIÓN"};
	public Text estas_seguro;
	string[] estas_seguro_text={"ARE YOU SURE?", "¿ESTÁS SEGURO?"};
	public Text yes_ask;
	string[] yes_ask_text={"YES", "SÍ"};

	public GameObject exit_mission_but;

		void Start () {

		exit_mission_but.SetActive(false);

		// A missing int pref reads as 0, so BONUS1 is granted only on the first run.
		if (PlayerPrefs.GetInt ("bonus_play_1st") == 0) {
			PlayerPrefs.SetInt ("BONUS1", 1);
			PlayerPrefs.SetInt ("bonus_play_1st", 1);
			PlayerPrefs.SetInt ("warning_daily", 1);
		}

		// LANGUAGE indexes two-entry arrays, so only 0 and 1 are valid.
		LANGUAGE = PlayerPrefs.GetInt ("LANGUAGE");
		sens_title.text = sens_title_text[LANGUAGE].ToString();
		sniper_sens_title.text = sniper_sens_title_text[LANGUAGE].ToString();
		salir_mision_but_title.text = salir_mision_but_title_text[LANGUAGE].ToString();
		salir_mision_title.text = salir_mision_title_text[LANGUAGE].ToString();
		estas_seguro.text = estas_seguro_text[LANGUAGE].ToString();
		yes_ask.text = yes_ask_text[LANGUAGE].ToString();


		// Assumes exactly three weapons, fire icons and info panels, in that order.
		for (int k =0; k<3; k++)
		{WEAP_active[k].SetActive (false);}//todos off

		// 0 means no stored choice and becomes 1 (unarmed). Values 1-3 keep WEAP_active[wait-1]
		// and destroy the other two.
		int wait = PlayerPrefs.GetInt ("current_weapon");
		//desarmado
		if(wait==0 || wait==1){PlayerPrefs.SetInt ("current_weapon", 1);wait= 1;WEAP_active[0].SetActive (true);Destroy (WEAP_active[1]);Destroy (WEAP_active[2]);}
		//pistola
		if(wait==2){WEAP_active[1].SetActive (true);Destroy (WEAP_active[0]);Destroy (WEAP_active[2]);}
		//rifle
		if(wait==3){WEAP_active[2].SetActive (true);Destroy (WEAP_active[0]);Destroy (WEAP_active[1]);}

		for (int j =0; j<3; j++)
		{fire_icons[j].SetActive (false);}
		// wait is 1-based here, e.g. pistol (2) shows fire_icons[1].
		fire_icons [wait-1].SetActive (true);


		for(int k =0; k<3; k++)
		{panel_weapon_info[k].SetActive (false);}//todos off
		panel_weapon_info [wait-1].SetActive (true);


		//control sens set up
		if(PlayerPrefs.GetFloat("sensitivity")==0 || PlayerPrefs.GetFloat("sensitivity_sniper")==0)
		{sens_slide= 0.5f;sens_sniper_slide= 0.4f;PlayerPrefs.SetFloat("sensitivity", 0.5f);PlayerPrefs.SetFloat("sensitivity_sniper", 0.4f);}
		else{sens_slide= PlayerPrefs.GetFloat("sensitivity");sens_sniper_slide= PlayerPrefs.GetFloat("sensitivity_sniper");}

		slider_sniper_sens.value = sens_sniper_slide;
		slider_movement_sens.value = sens_slide;

		// Shown value is slider*50 rounded up, e.g. 0.5 gives 25 and 0.41 gives 21.
		movement_sens_text.text = (Mathf.CeilToInt (sens_slide*50)).ToString();//ya se lee el float de la tabla prefs

		sniper_sens_text.text = (Mathf.CeilToInt (sens_sniper_slide*50)).ToString();


		// Volume starts at 0. Update raises it by deltaTime*3, so it reaches 1 in about a third of
		// a second.
		AudioListener.volume = 0;//silencia al iniciar, luego entra con el fade in
		alistener_fade = true;alisten = 0;

		god_mode = GODMODE_ON;


		int s_intros_campaing = PlayerPrefs.GetInt ("skip_cut_scenes");
		int r_weapon = PlayerPrefs.GetInt ("last_played_mission");
		int skip_intro_pref = PlayerPrefs.GetInt("INTRO"+r_weapon.ToString());

		// From the missions menu, wave_n is already set. Cut scenes are skipped only if skipping
		// is enabled and this mission's INTRO pref is nonzero. Otherwise the inspector values
		// drive the test scene.
		if(MAIN_MENU_MISSIONS.menu_missions_manda==true)//test scene mode if false
		{
			Debug.Log("INTRO"+r_weapon.ToString());
			Debug.Log(skip_intro_pref);
			wave_start_test = wave_n;

			if(s_intros_campaing==1)
			{
				if(skip_intro_pref==0){salta_intros = false;salta_intros_static =false;}//skip but 1st time player is false
				else{salta_intros = true;salta_intros_static =true;}
			}
			else{salta_intros = false;salta_intros_static=false;}//not skip of cut scenes
		}
		else{wave_n =  wave_start_test;salta_intros_static = salta_intros;}


		Debug.Log("WAVE_N stage manager Start");
		Debug.Log(wave_n);
		// Must run after wave_n and salta_intros are settled, since it indexes intros, sceneries
		// and lights by wave_n.
		start_mission();


		tck_stop =false;


		//estado static empiezo con el normal y si me añadieron el salto intro 
		estado_static = estado;

		// Skipping intros jumps straight to the states the intro fader would set: wave 0 to 1,
		// wave 1 to 3.
		if(wave_start_test==0 && salta_intros==true)
		{estado_static=1;}
		if(wave_start_test==1 && salta_intros==true)
		{estado_static=3;}

		// FindObjectsOfType returns only active objects, so this turns off every light enabled at
		// this point.
		all_lights_off();
		
		// duracion_intros needs one entry per wave.
		duracion_intro = duracion_intros[wave_n];
		
	}//fin inicio start



	void Set_lives()
	{
		
		wave.speed =1;
		int lives_i =lives_n;
		if(lives_i>5){lives_i =5 ;}
	}


	/// <summary>
	/// Changes take effect live but are stored only by movement_sens_save. Saving before the slider
	/// moves stores 0, which the next Start treats as unset.
	/// </summary>
	public void movement_sens()
	{
		movement_sens_slider = slider_movement_sens.value;
		sens_slide = movement_sens_slider;
		
		movement_sens_text.text = (Mathf.CeilToInt (sens_slide*50)).ToString();
	} 
	public void movement_sens_save()
	{PlayerPrefs.SetFloat("sensitivity", movement_sens_slider);	}

	public void sniper_sens()
	{
		sniper_sens_slider = slider_sniper_sens.value;
		sens_sniper_slide = sniper_sens_slider;
		sniper_sens_text.text = (Mathf.CeilToInt (sens_sniper_slide*50)).ToString();
	} 
	public void sniper_sens_save()
	{PlayerPrefs.SetFloat("sensitivity_sniper", sniper_sens_slider);}
	
	
	public void Exit_Game_Button()
	{exit_game_yes_no.SetActive(true);}
	
	void Exit_load_menu()
	{SceneManager.LoadScene ("MAIN_MENU");}

	public void Exit_Game_YES()
	{Time.timeScale = 1;MAIN_MENU_MISSIONS.back_from_game = false;
		// timeScale goes back to 1 first because Invoke runs on scaled time and would never fire
		// while paused.
		Fader_Game.SetActive(true);Invoke ("Exit_load_menu",1.5f);}
	public void Exit_Game_NO()
	{exit_game_yes_no.SetActive(false);}
	
	
	void hostiazo_rex()
	{
		Debug.Log("hostiazo_rex");
		// If a bar animation is still running, the hit is taken off the pending target, not the
		// bar. E.g. two quick rex hits from full give 0.6. Death is flagged as soon as the target
		// reaches 0, before the bar catches up.
		energy_target_reduction = (reduce_energy ? energy_target_reduction : health_scalex) - 0.2f;
		reduce_energy = true;
		hits_energy= 0;
		
		if(energy_target_reduction<=0)
		{
			blood_corner_on.player_death = true;
			
		}
	}
	
	void hostiazo_ptero()
	{
		Debug.Log("hostiazo_ptero");
		energy_target_reduction = (reduce_energy ? energy_target_reduction : health_scalex) - 0.35f;
		
		reduce_energy = true;
		hits_energy= 0;
		
		if(energy_target_reduction<=0)
		{
			blood_corner_on.player_death = true;
		}
	}
	void poison()
	{
		Debug.Log("poison");
		energy_target_reduction = (reduce_energy ? energy_target_reduction : health_scalex) - 0.2f;
		
		reduce_energy = true;
		hits_energy= 0;
		
		if(energy_target_reduction<=0)
		{
			blood_corner_on.player_death = true;
		}
	}
	
	
	
	
	
	
	float health_scalex = 1.0f;//es el max values health stage

	
	// Update is called once per frame
	void Update () {


		#region fade in y out audio
		if(alistener_fade==true)
		{
			if(alistener_out==true)//fade audio out, OFF
			{
				// Fixed steps are used because deltaTime is 0 while paused, so the fade-out
				// reaches 0 in five frames. The fade-in uses deltaTime once timeScale is back to
				// 1.
				alisten-= 0.2f;
				if(alisten<0)
				{alisten= 0;alistener_fade =false;
				}
			}
			if(alistener_out==false)//fade audio in, ON
			{
				alisten+= Time.deltaTime*3;
				if(alisten>1)
				{alisten= 1;alistener_fade=false;}
			}
			
			
			AudioListener.volume = alisten;
		}
		#endregion

		if (TCKInput.GetAction ("hideBtn", EActionEvent.Click)) {
			exit_game_yes_no.SetActive(false);

			// Rereading the prefs drops slider changes that were never saved whenever pause is
			// toggled.
			sens_slide = PlayerPrefs.GetFloat ("sensitivity");
			sens_sniper_slide = PlayerPrefs.GetFloat ("sensitivity_sniper");
			if (Pause_panel.activeSelf == true) {///si esta encendido lo apago, fadeando el audio y tiempo a 1
				alistener_fade = true;
				alisten = 0;
				alistener_out = false;
				Time.timeScale = 1;
				timescale_pause = false;
				Pause_panel.SetActive (false);
			} else {
				alistener_fade = true;
				alisten = 1;
				alistener_out = true;
				Time.timeScale = 0;
				timescale_pause = true;
				Pause_panel.SetActive (true);
			}
		}


		if(hits_energy>0)
		{
			
			// Each hit costs 0.055, e.g. three hits take 0.165. The counter is cleared so the same
			// hits are not charged again next frame.
			energy_target_reduction = (reduce_energy ? energy_target_reduction : health_scalex) - hits_energy*0.055f;
			
			reduce_energy = true;
			
			hits_energy= 0;//al reduzir la energy reseteo asi no se van acumulando los hits
			
			if(energy_target_reduction<=0)
			{
				
				blood_corner_on.player_death = true;
				
			}
		}

		if(reduce_energy==true)//animacion de restar la barra de energia
		{
			if(energy_target_reduction<0)//cap per no entrar en negatiuts
			{energy_target_reduction=0;}
			
			if(health_scalex > energy_target_reduction)
			{
				
				// Drops 0.01 per frame regardless of frame time, e.g. a 0.2 hit takes 20 frames.
				health_scalex-=0.01f;
				
				// At zero or below the scale is not written, so the bar keeps its last positive
				// width.
				if (health_scalex>0)
				{
					
					health_scale = new Vector3(health_scalex,1,1);
					Player_Health_Bar.transform.localScale = health_scale;
				}
				
			}else{
				reduce_energy = false;
			}
		}



		///ESTA ES LA DOUBLE KILL BARREL
		if(doublekill_repeat==true)
		{
			// Only doublekill_timer2 decides the 2.1 s window here.
			doublekill_timer++;//flip flop
			doublekill_timer2+= Time.deltaTime;
			
			if(doublekill_timer2>2.1)
			{Weapon_CORTA.doublekill_BARREL_SG = false; weapon_anim.doublekill_BARREL = false;doublekill_timer2=0;doublekill_repeat=false;}
		}
		
		doublekill_timer+=Time.deltaTime;

		if(fader_toggle==true)
		{
			if(estado_static==1 || estado_static==3)
			{Fader_scene ();}
		}//fin fader

		counterf+= Time.deltaTime;


		#region fader in y out de comienzo de mission!  FADERS
		// The intro fade starts 3 s before the intro ends, e.g. at 55 s of a 58 s intro.
		// fader_intros_toggle makes it fire once per intro; wave_up_on and game over re-arm it
		// with counterf = 0.
		if(salta_intros==false && fader_intros_toggle==true && counterf>duracion_intro-3)
		{

			if(wave_start_test==0){estado_static=1;}//prota from on
			if(wave_start_test==1){estado_static=3;}//rapa from on

			fader_toggle = true;
			fader_intros_toggle= false;

			if(wave_n ==0)
			{sprite_fadex[wave_n].SetActive(true);}
			if(wave_n ==1)
			{sprite_fadex[wave_n].SetActive(true);}

		}//fin fade faders
		#endregion






		#region TEST ROOM
		//BOUNDS START off
		if(bounds_on==true)
		{
			bounds_off_counter+= Time.deltaTime;
			// The bound_off animation starts at 1.8 s and the animator object hides at 4 s.
			if(bounds_off_counter>1.8f && bounds_off==true)
			{bounds_anim.SetBool ("bound_off",true);bounds_off=false;}

			if(bounds_off_counter >4)
			{bounds_anim.gameObject.SetActive (false);bounds_on =false;}

		}



		if(wave_up == true)
		{wave_up_on ();}
		#endregion


	}//end update




	/// <summary>
	/// wave_n must be a valid index into intros, sceneries and lights_off.
	/// </summary>
	void start_mission()
	{


		#region del test room lo activo
		Debug.Log ("wave_n en Start Mission ()  de stage manager");
		Debug.Log (wave_n);
		//level select
		#region intros
		if(salta_intros==false)
		{intros[wave_n].SetActive(true);}
		
		if(salta_intros==true)
		{
			wave.gameObject.SetActive (true);//level select
			intros[wave_n].SetActive(true);
		}
		#endregion


		#region scenary
		for (int j =0; j< sceneries.Count; j++)
		{sceneries[j].SetActive(false);}
		
		sceneries[wave_n].SetActive(true);
		#endregion


		#region lights
		lights_off[wave_n].SetActive(true);
		#endregion

		// The wave animator is active here when intros are skipped or when it was already active
		// in the scene.
		if(wave.gameObject.activeSelf==true)
		{wave.SetInteger ("Cam_wave",wave_n);}


		#endregion



	}


	public void exit_bounds()
	{
		bounds_exit_but.SetActive(false);
		bounds_start=true;
		bounds_anim.SetBool ("bound_off",true);start_mission();
		
		tck_canvas.SetActive (true);}


	/// <summary>
	/// Called every frame in state 1 or 3 but acts only after game over. Stats and the fader are
	/// each triggered once through their flags.
	/// </summary>
	void Fader_scene()
	{
		if(GAMEOVER_ON==true)
		{


			if(set_duracion==true)
			{
				//solo contabilizo las stats una vez

				MAIN_MENU_MISSIONS.back_from_game = true;

				set_duracion=false;
				set_duracion_stage_manager();
			}


		//eventos de game over
		if(fader_game_toggle==true)//fader de muerte del protazo
		{
			Invoke("GameOverFader",1f);
			fader_game_toggle=false;}

		trans+= Time.deltaTime;

		// trans starts at 1, so the menu loads 3 s into game over.
		if(trans>=4)
		{counterf=0;fader_intros_toggle= true;

			lives_n = 5;
				//game over del player
				TCKInput.SetActive (false);
				tck_stop =true;
				SceneManager.LoadScene("MAIN_MENU");
				
			}
		}//fin game over
	}//fin fader

	bool set_duracion= true;



	void GameOverFader()
	{Fader_Game.SetActive(true);fader_stages.gameObject.SetActive (true);}

	float trans =1;
	bool fader_intros_toggle= true;
	bool fader_game_toggle=true;

	/// <summary>
	/// Stores the share of the wave duration survived, rounded up and kept within 0-100. E.g. timer
	/// 30 with w1_duracion 60 gives 50.
	/// </summary>
	void set_duracion_stage_manager()
	{

		float inc0= (enemy_time_manager.timer_static/w1_duracion)*100;
		float inc= (enemy_time_manager.timer_static/w2_duracion)*100;

		
		int duracion_final0 = Mathf.CeilToInt (inc0);
		
		int duracion_final = Mathf.CeilToInt (inc);
		
		
		if(duracion_final0<0){duracion_final0=0;}
		if(duracion_final<0){duracion_final=0;}
		
		if(duracion_final0>100){duracion_final0=100;}
		if(duracion_final>100){duracion_final=100;}

		// Missions are stored 0-based.
		int mission_wannabe = PlayerPrefs.GetInt ("current_mission")-1;
		//bonus
		if(duracion_final==100 && mission_wannabe ==3 && PlayerPrefs.GetInt ("bonus_cross_1st") ==0)
		{
			PlayerPrefs.SetInt ("BONUS5",1);
			PlayerPrefs.SetInt ("bonus_cross_1st", 1);
			PlayerPrefs.SetInt ("warning_daily", 1);
		}

		if(wave_n==0)
		{
			PlayerPrefs.SetInt ("duracion_partida",duracion_final0);
			PlayerPrefs.SetInt ("percent"+mission_wannabe.ToString(), duracion_final0);
		}
		else if(mission_wannabe!=9)
		{
			PlayerPrefs.SetInt ("duracion_partida",duracion_final);
			PlayerPrefs.SetInt ("percent"+mission_wannabe.ToString(), duracion_final);
		}
		else
		{
			// Uses the rex fight over 200, e.g. 150 gives 75. No clamp is applied.
			int duracion_final_rex = Mathf.CeilToInt((REX_Fighting_Manager.duracion_partida_rex/200f)*100);
			PlayerPrefs.SetInt ("duracion_partida",duracion_final_rex);
		}
	}


	/// <summary>
	/// From wave 1 or later, the player's level always rises by one. The game returns to the menu
	/// only while the old level is below 4. From wave 0 it moves to wave 1 and swaps scenery and
	/// intro.
	/// </summary>
	void wave_up_on()
	{
		if(wave_n>=1)
		{
			Debug.Log("Stage Manager  launch_card.TYPE_of_GAME==1");
			int level_player = PlayerPrefs.GetInt("P"+PlayerPrefs.GetInt("CurrentPlayer").ToString()+"level");
			PlayerPrefs.SetInt("P"+PlayerPrefs.GetInt("CurrentPlayer").ToString()+"level", level_player+1);

			if(level_player<4)
			{
				Debug.Log("Stage Manager launch_card.TYPE_of_GAME==1      LEVEL <4");
				TCKInput.SetActive (false);
				tck_stop =true;
				SceneManager.LoadScene("MAIN_MENU");
			}
			else
			{
				Debug.Log("Stage Manager  launch_card.TYPE_of_GAME==1      LEVEL <4 ELSE");
				wave_up = false;
				return;
			}

			wave_n = 0;
			wave_up = false;
			return;
		}

		fader_intros_toggle= true;
		counterf=0;

		// The intro is activated first so its lights are found by all_lights_off and switched off.
		intros[wave_n].SetActive(true);
		all_lights_off();
		intros[wave_n].SetActive(false);
		sceneries[wave_n].SetActive(false);

		if(wave_n==0)
		{duracion_intro = Intro_COMPOG.dura_compsog;}
		if(wave_n==1)
		{duracion_intro = intro_RAPTORS.dura_raptors;}

		// wave_n never goes past 1 here.
		if(wave_n<1)
		{wave_n++;}

		fader_stages.gameObject.SetActive (true);
		duracion_intro = duracion_intros[wave_n];
		sceneries[wave_n].SetActive(true);
		wave.gameObject.SetActive (false);
		intros[wave_n].SetActive(true);

		wave_up = false;
		fader_game_toggle = true;
	}


	/// <summary>
	/// Deactivates the whole GameObject of each light, not just the Light component.
	/// </summary>
	void all_lights_off()
	{
		all_lights = FindObjectsOfType(typeof(Light)) as Light[];
		foreach(Light light_i in all_lights)
		{light_i.gameObject.SetActive(false);}
	}
}
