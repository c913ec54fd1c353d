/*
 * First-person player logic for a game scene. It toggles a sniper zoom from a double tap or a
 * touch button, damps the camera bob while the gun is lowered, and runs the wave-complete and
 * mission-complete sequence. Update handles the zoom input, animates the field of view for 0.4 s,
 * counts the score timers and runs fade2 once activate is set. The private handlers (run, walk,
 * hide_GUN, show_score and others) set the flags that Update reads. Most coordination goes through
 * static fields on stage_manager (GAMEOVER_ON, wave_n, wave_up, fader_toggle) and on
 * exit_cardboard, REX_Fighting_Manager and MAIN_MENU_MISSIONS.
 */
using System;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class player_run_walk : MonoBehaviour {


	/// <summary>
	/// Start sets the alpha of both colours to 0. After that, fade2 writes A's alpha from the trans
	/// timer.
	/// </summary>
	Color A=Color.white; 
	Color B=Color.black;
	public GameObject stage_manager_for_message;
	public GameObject fader_canvas_game;
	public SpriteRenderer fadex;
	public SpriteRenderer fadex_demo;
	public SpriteRenderer wave_finished;
	private int counter=0;
	private bool activate=false;
	private float trans=0.0f;
	private float transb=0.0f;
	private Animator dummycam;
	public Animator gun_anim;
	public Animator gun_anim2;
	public Animator gun_anim3;
	public Text sniper_available_text;
	/// <summary>
	/// Indexed by LANGUAGE, so the stored language must be 0 or 1. Any other value throws
	/// IndexOutOfRangeException in Awake or Start.
	/// </summary>
	private string[] sniper_available_texto = {"SNIPER NOT AVAILABLE","SNIPER NO DISPONIBLE"};
	private AudioSource zoom_in;
	private bool sniper_toggle=true;
	public GameObject score_GO;
	public GameObject demo_GO;
	public Text crates_found;
	public Text crates_found_n;
	public GameObject score_press_button;
	private Animator score_anim;
	private bool score_anim_start = true;
	private float disappear_timer=0;
	private bool score_appear=false;
	private bool gun_down=false;
	/// <summary>
	/// The camera-bob frequencies sent to the dummycam Animator. hide_GUN copies them from the
	/// animator, and Update then lowers them while gun_down is set.
	/// </summary>
	private float freq=1;
	private float freq_side=1f;
	public GameObject appear_weapon;
	private bool back_to_menu=true;
	private bool back_to_menu_fadex=true;
	private KeyCode keycodeResult;
	private string fire_joy;
	public GameObject REX_FINAL;
	public GameObject REX_previo_FINAL;
	public Animator REX_CAM;
	private bool weapon_appear_campaign=false;
	private float weapon_campa_counter=0;
	/// <summary>
	/// sniper_zoom is the field-of-view change rate in degrees per second. It is divided by the
	/// growing zoom_multiplier each frame, so the zoom starts fast and slows down. Both reset to
	/// 500 and 1 after each zoom.
	/// </summary>
	private float zoom_multiplier=1;
	private float sniper_zoom=500;
	private bool sniper_zoom_ready=true;
	public GameObject minitarget;
	public GameObject minitarget_missions;
	public GameObject[] minitarget_sniper;
	public GameObject[] sniper_scope;
	private string[] crates_found_text = {"FULL CRATES FOUND","COFRES LLENOS ENCONTRADOS"};
	public Camera dummy_camera;
	private bool Trigger_press=false;
	private float sniper_counter=0;
	public GameObject fire_touch_button;
	public GameObject sniper_touch_button;
	private int lev=0;
	private int comprada;
	private float score_start_timer=0;
	private float counter_completada=0;
	private float sniper_PC_counter=0;
	private bool sniper_PC=false;
	/// <summary>
	/// touchpad_tap sets doubletap. Update clears it and compares the time with _doubleTapTimeD,
	/// the time of the previous tap.
	/// </summary>
	private bool doubletap = false;
	private float _doubleTapTimeD = 0.0f;
	private int weap_act=0;
	private bool sniper_yes_no=false;
	private int LANGUAGE;
	public Text sniper_aviso;
	private string[] sniper_aviso_texto = {"\"DOUBLE TAP\" FOR SNIPER","\"DOBLE TOQUE\" PARA SNIPER"};
	public GameObject[] sniper_ico;

	void Awake () {
		// LANGUAGE is read in Awake so the text lookups in Start already have it.
		LANGUAGE = PlayerPrefs.GetInt("LANGUAGE");
		crates_found.text=crates_found_text[LANGUAGE].ToString();
	}

	// Use this for initialization
	void Start () {
		zoom_in = this.GetComponent<AudioSource>();
		// A weapon number of 2 or 3 swaps in that weapon's animator, and any other value keeps the
		// inspector's gun_anim. The sniper arrays are indexed by weap_act-1, so weapons 1 to 3 map
		// to slots 0 to 2.
		weap_act = PlayerPrefs.GetInt("current_weapon");
			if (weap_act==2)
			{ gun_anim=gun_anim2; }
			if (weap_act==3)
			{ gun_anim=gun_anim3; }

		sniper_available_text.text = sniper_available_texto[LANGUAGE].ToString();
		sniper_aviso.text = sniper_aviso_texto[LANGUAGE].ToString();
		sniper_ico[0].SetActive(false);
		sniper_ico[1].SetActive(false);
		sniper_ico[2].SetActive(false);

		// The key is "SNIPER_0" plus the weapon number; for example, weapon 2 reads "SNIPER_02". A
		// value of 1 turns on the sniper features for this run.
		if (PlayerPrefs.GetInt("SNIPER_0"+weap_act.ToString())==1)
			{ sniper_ico[weap_act-1].SetActive(true);
			  sniper_yes_no=true; 
			  sniper_available_text.gameObject.SetActive(false);
			  sniper_aviso.gameObject.SetActive(true);}
		else
			{ sniper_yes_no=false; 
			  sniper_available_text.gameObject.SetActive(true);}

			// The key is built from the current player, so CurrentPlayer 2 reads "P2level". lev is
			// used later to compute the mission number.
			lev = PlayerPrefs.GetInt("P"+PlayerPrefs.GetInt("CurrentPlayer")+"level");
		A.a=0;
		B.a=0;
		dummycam = this.GetComponent<Animator>();
		score_anim = score_GO.GetComponent<Animator>();
		string temp = PlayerPrefs.GetString("KEY_fire");
		// Enum.Parse throws an ArgumentException if the stored string is not a KeyCode name.
		keycodeResult = (KeyCode)System.Enum.Parse(typeof(KeyCode), temp); 
		fire_joy = PlayerPrefs.GetString("GAMEPAD_fire");
	}
	
    /// <summary>
    /// Only records the tap, and only when a sniper is owned. Update decides whether it was the
    /// second tap of a pair.
    /// </summary>
    public void touchpad_tap ()
	{
		if (sniper_yes_no)
		  {doubletap = true;}
	}


	// Update is called once per frame
	void Update () {

		bool zoom_db_tap = false;
		 if( doubletap )
         {
            doubletap = false;
            // A tap counts as a double tap if it comes within 0.30 s of the previous one. Taps at
            // 5.00 s and 5.20 s trigger, because 5.20 < 5.30. Each tap moves the reference time,
            // so a third quick tap triggers again.
            if( Time.time < _doubleTapTimeD + 0.30f )
            { zoom_db_tap = true; }
            _doubleTapTimeD = Time.time;
         }
	


		// While a zoom is animating, double taps are dropped. The FOV moves by
		// deltaTime*sniper_zoom per frame. At 60 fps the first frame moves about 7.7 degrees
		// (500/1.083*0.0167) and the second about 6.6.
		if(Trigger_press)
		{zoom_db_tap = false;
			sniper_counter+=Time.deltaTime;
			zoom_multiplier+=Time.deltaTime*5;
			sniper_zoom=sniper_zoom/zoom_multiplier;
			// sniper_toggle was already flipped on the press that started this zoom. True means
			// the scope was just left, so the FOV widens toward 72. False means the scope is in
			// use, so it narrows toward 36.
			if (sniper_toggle)
			{
				dummy_camera.fieldOfView+=Time.deltaTime*sniper_zoom; if 	(dummy_camera.fieldOfView > 72)
						 {dummy_camera.fieldOfView=72;}
			}
			else
			{
				dummy_camera.fieldOfView-=Time.deltaTime*sniper_zoom; if   (dummy_camera.fieldOfView < 36)
						 {dummy_camera.fieldOfView=36;}
			}
			// After 0.4 s the rate and multiplier reset and sniper_zoom_ready re-arms, so the next
			// press can start a new zoom.
			if (sniper_counter > 0.4) 
			{
				sniper_zoom=500; zoom_multiplier=1;
			 	Trigger_press=false; sniper_counter=0;
			 	sniper_zoom_ready=true;
			}

		}
		



		if (sniper_yes_no) //esto es para el zoom con el botoncito
			{

				// A zoom can come from a double tap, from sniper_PC, or from a click on the
				// "sniperbut" touch-kit action.
				if (zoom_db_tap || sniper_PC ||
					(TouchControlsKit.TCKInput.GetAction ("sniperbut", TouchControlsKit.EActionEvent.Click))   )
				{
					// sniper_zoom_ready is false while a zoom is running, so extra presses can't
					// restart or reverse it halfway.
					if (sniper_zoom_ready) 
					{sniper_zoom_ready=false;
					zoom_in.Play();

					Trigger_press=true;
					if (sniper_toggle)
					   	{  sniper_toggle=false; 
						   minitarget_missions.SetActive(false);
					   	   minitarget_sniper[weap_act-1].SetActive(true);}
					else 
					    {  sniper_toggle=true;
						   minitarget_missions.SetActive(true);
					   	   minitarget_sniper[weap_act-1].SetActive(false);}

						// The scope overlay and the static exit_cardboard.sniper_on both follow
						// the new toggle state: they are on while zoomed in.
						if (!sniper_toggle)
							{sniper_scope[weap_act-1].SetActive(true);exit_cardboard.sniper_on=true;}
						else
							{sniper_scope[weap_act-1].SetActive(false);exit_cardboard.sniper_on=false;}
					}
				}
			}


		// Runs only at startup: score_GO is hidden once, after 0.05 s.
		if(score_anim_start == true)
		{
			score_start_timer += Time.deltaTime;
			if(score_start_timer>0.05f)
			{score_GO.SetActive(false);score_anim_start=false;}
		}

		// Game over sets activate, and activate stays set until fade2 clears it.
		if(stage_manager.GAMEOVER_ON)
			{activate=true;}

		if(activate==true)
			{this.fade2();}

		// Each frequency drops by 0.2 per second until it reaches 0.1 or just below. Starting from
		// 1, that takes about 4.5 s.
		if(gun_down)
		{
			if(freq>0.1f)
			{freq-=Time.deltaTime/5;}

			if(freq_side>0.1f)
			{freq_side-=Time.deltaTime/5;}

			dummycam.SetFloat("freq",freq);
			dummycam.SetFloat("freq_side",freq_side);
		}

		// Once show_score sets score_appear, the camera animator is frozen with speed 0. After 1 s
		// the fader canvas turns on, once. After 3 s the mission is recorded and the scene moves
		// on.
		if(score_appear==true)
		{
			counter_completada+=Time.deltaTime;
			dummycam.speed = 0f;
			disappear_timer += Time.deltaTime;
			dummycam.SetFloat("freq",freq);
			dummycam.SetFloat("freq_side",freq_side);
			if(counter_completada > 1f)
			{
				if(back_to_menu_fadex==true)
				{fader_canvas_game.SetActive(true);back_to_menu_fadex=false;}


				// back_to_menu is set just before the test, so the test depends only on
				// counter_completada.
				back_to_menu=true;
				if (back_to_menu == true && counter_completada > 3f)
				{
					stage_manager_for_message.SendMessage("set_duracion_stage_manager");
					int completed;
					// The mission number is level times (wave_n+1). For example, lev 2 and wave_n
					// 1 give 4. It replaces "last_mission_completed" only when it is higher.
					completed = lev*(stage_manager.wave_n+1);
					int last = PlayerPrefs.GetInt("last_mission_completed");
					if (completed > last) 
					    {PlayerPrefs.SetInt("last_mission_completed", completed);}
					Debug.Log("player run walk LEV");
					Debug.Log(lev);
					Debug.Log("player run walk WAV_N+1  (sacado de stage manager)");
					Debug.Log(stage_manager.wave_n+1);
					Debug.Log("this_mission_completed");
					Debug.Log(completed);
					Debug.Log("last_mission_completed");
					Debug.Log(last);
					MAIN_MENU_MISSIONS.back_from_game=true;
					    
					// At level 4 or above with wave_n equal to 1, the final REX sequence starts in
					// this scene instead of loading MAIN_MENU.
					if (lev>=4 && stage_manager.wave_n==1)
						{
							Debug.Log("ademas lev>=4 y wave_n=1");
							REX_FINAL.SetActive(true);
							REX_previo_FINAL.SetActive(false);
							REX_Fighting_Manager.rexdie=true;
							REX_CAM.SetInteger("Rex_wave", 4);
							REX_CAM.speed=1f;
						}
					else
						{
						SceneManager.LoadScene("MAIN_MENU");
						}


				}
				// Only reached after 9999 s of score_appear. It picks the REX finale or the fadex
				// sprite, then clears the wave counters and calls wave_completed.
				if (score_appear==true && counter_completada > 9999)
				{
				 lev = PlayerPrefs.GetInt("P"+PlayerPrefs.GetInt("CurrentPlayer")+"level");
				 							if(lev > -1)
											 {
												  if (lev>=4 && stage_manager.wave_n==1)
												  {
													REX_FINAL.SetActive(true);
													REX_previo_FINAL.SetActive(false);
													REX_Fighting_Manager.rexdie=true;
													REX_CAM.SetInteger("Rex_wave", 4);
													REX_CAM.speed=1f;
												  }
												  else
												  {
												   fadex.gameObject.SetActive(true);
												  }
											 }
											else
											 {
												if (lev>=4 && stage_manager.wave_n==1)
												{
												  REX_FINAL.SetActive(true);
												  REX_previo_FINAL.SetActive(false);
												  REX_Fighting_Manager.rexdie=true;
												}
												else
												{
												 fadex.gameObject.SetActive(true);
												}
											}
				 disappear_timer=0;
				 score_appear=false;
				 gun_down=false;
				 stage_manager.HITS_wave_n=0;
				 stage_manager.SHOTS_wave_n=0;
				 this.wave_completed();
				}

			}
		}
	}

	/// <summary>
	/// trans counts seconds from the start of the fade. After 2 s, transb counts too. Without game
	/// over, transb passing 2 sets stage_manager.wave_up and stops the fade, so about 4 s in total.
	/// On game over it waits until transb passes 4 and does not set wave_up. trans is never reset,
	/// so later activations begin at the transb stage.
	/// </summary>
	void fade2 () {
		
		A.a = trans;
		trans+=Time.deltaTime;

		if(trans>2)
		{
			transb+=Time.deltaTime;

			if(transb>2 && stage_manager.GAMEOVER_ON==false)
			{
				score_GO.SetActive(false);
				transb=0f;
				if (activate)
				{stage_manager.wave_up=true;}
				activate=false;


			}
			if(transb>4 && stage_manager.GAMEOVER_ON==true)
			{
				score_GO.SetActive(false);
				transb=0f;

				activate=false;
			}
		}

	}

	/// <summary>
	/// Game type 1 shows the weapon object at once. Any other type only sets
	/// weapon_appear_campaign.
	/// </summary>
	private void AppearWeapon()
	{
		if(launch_card.TYPE_of_GAME==1)
		{appear_weapon.SetActive(true);}
		else
		{weapon_appear_campaign=true;}

	}

	private void DissapearWeapon()
	{
		appear_weapon.SetActive(false);



	}

	//Player input
	private void run()
	{
		// Running sends a bob frequency of 1 and walking sends 0.7. Both switch the gun's
		// "running" animation flag.
		gun_anim.SetBool("running",true);
		dummycam.SetFloat("freq",1);
	}
	private void walk()
	{
		gun_anim.SetBool("running",false);
		dummycam.SetFloat("freq",0.7f);
	}
	private void jump()
	{
	}
	private void jump_false()
	{
	}

	/// <summary>
	/// Does nothing after game over. The first completion ever grants "BONUS3" and sets
	/// "warning_daily". The "bonus_completed_1st" flag makes sure this happens only once per save.
	/// </summary>
	private void show_score()
	{
		if (stage_manager.GAMEOVER_ON)
			{return;}

		if(PlayerPrefs.GetInt("bonus_completed_1st")==0)
			{PlayerPrefs.SetInt("BONUS3",1);
			 PlayerPrefs.SetInt("bonus_completed_1st",1);
			 PlayerPrefs.SetInt("warning_daily",1);}

		score_appear=true;
		disappear_timer=0;
	}

	private void show_demo_message()
	{
		demo_GO.SetActive(true);
		crates_found_n.text=(stage_manager.wave_n+1).ToString();
	}

	/// <summary>
	/// freq and freq_side are copied from the animator so that the decay in Update starts from the
	/// current bob rather than from 1.
	/// </summary>
	private void hide_GUN()
	{
		gun_down=true;
		minitarget.SetActive(false);
		minitarget_missions.SetActive(false);
		gun_anim.SetBool("running",false);
		freq = dummycam.GetFloat("freq");
		freq_side = dummycam.GetFloat("freq_side");
		gun_anim.SetBool("down",true);
	}	

	private void show_MINITARGETS()
	{
	}
	private void hide_MINITARGETS()
	{
	}

	/// <summary>
	/// Sets activate so that Update runs fade2 again, and sets the shared fader flag on
	/// stage_manager.
	/// </summary>
	private void wave_completed()
	{
		activate=true;
		stage_manager.fader_toggle=true;
	}

	/// <summary>
	/// Runs on each enable as well as before Start, so the minitarget comes back whenever this
	/// object is re-enabled.
	/// </summary>
	void OnEnable () {
		minitarget.SetActive(true);
		
	}


}
