/*
 * Runs an automatic weapon fired from a touch button. Each frame Update reads the "fireBtn" press,
 * advances its timers and, while the button is held, drives Animator bools, looping audio and the
 * muzzle object. It also spends bullets from a magazine whose size, reserve and pump speed Start
 * reads from saved upgrade levels. Firing frames call shoot, which raycasts from hit_crosshair,
 * spawns impact effects picked by the hit object's name, tag and random rolls, and sets off
 * barrels. Hits on tagged enemies freeze the root's Animator and go to been_hit, which messages
 * the root by hit part and bumps stage_manager counters. Start must run before Update, and
 * reload_m1 refills the magazine from the reserve.
 */
using UnityEngine;
using UnityEngine.UI;

public class weapon_anim : MonoBehaviour {
	public static bool shot = false;
	bool fire_touch;

	Transform pota;
	GameObject poton;

	RaycastHit hit;
	public GameObject hit_crosshair;

	GameObject hitObject;
	public GameObject target;

	public Animator m1;

	public GameObject muzzle;

	public GameObject muzzle_impact;
	public GameObject blood_impact;
	public GameObject blood_impact2;
	public GameObject blood_impact_rex;
	public GameObject blood_impact_rex2;

	public GameObject M1_impact;
	/// <summary>
	/// Cycles 1..9 then 0 in shoot, so enemy hits are only processed on every tenth shoot call, the
	/// call that also adds one to stage_manager.SHOTS_wave_n.
	/// </summary>
	int M1_impact_counter;
	GameObject instantiatedObj;
	ParticleSystem M1_impact_PS;
	ParticleSystem blood_impact_PS;

	public AudioClip m1_burst_01;
	public AudioClip m1_burst_02;
	public AudioClip m1_burst_final;
	public AudioClip msbs_burst_01;

	public AudioSource m1_burst1;

	/// <summary>
	/// shoot sets this to 0.05. On the next firing frame it is advanced by deltaTime and, now above
	/// 0.05, reset to 0 before the fire checks read it.
	/// </summary>
	float metra_counter;

	/// <summary>
	/// Value copied into shot_counter on every non-firing frame.
	/// </summary>
	float rafaga = 2;

	/// <summary>
	/// Static flag set to 1 on every firing frame and 0 when the button is not pressed.
	/// </summary>
	public static int has_shot_sbs = 0;

	bool Trigger_press = false;
	/// <summary>
	/// Held at 2 while not firing and counted down while firing. Only during the first ~0.05 s of a
	/// hold is it above 1.95, which selects the first-shot branch.
	/// </summary>
	float shot_counter;

	string fire_joy;
	float sg_counter;

	public AudioClip headshot;
	public AudioClip rebote;
	public AudioClip dry_fire;
	public AudioClip m1_reload;
	public AudioClip m1_reload_slow;

	bool dryfire;
	/// <summary>
	/// Above 0 after a dry click. It is counted up once past 0.1 and cleared after 0.7, and the
	/// click can only replay at 0 or below.
	/// </summary>
	float dryfire_conter;

//TEXT stuff
	public GameObject headshot_text;
	public GameObject doublekill_text;
	

	/// <summary>
	/// Toggled on each firing frame outside the first-shot window, and read only inside that window
	/// to decide whether a bullet is spent.
	/// </summary>
	bool disparo_primero = true;

	float msbs_single_shot_counter;
	bool not_pumping;
	bool not_holster;

//MAT 
	public GameObject M1_impact_metal1;
	public GameObject M1_impact_metal2;
	public GameObject M1_impact_metal_rebote;
	public GameObject M1_impact_metal_deep;

	public GameObject M1_impact_box1;
	public GameObject M1_impact_box2;
	public GameObject M1_impact_box_rebote;

	public GameObject M1_impact_rex1;
	public GameObject M1_impact_rex2;
	public GameObject M1_impact_rex_rebote;
	AudioSource Ricochet;

	GameObject[] enemy_explo;
	int muertes_explo;
	Vector3 ultimo_killed;
	GameObject ultimo_killed_go;
	KeyCode keycodeResult;

	GameObject[] rex_explo;

	public static bool doublekill_BARREL;

	public GameObject[] bullets_msbs;
	public Text bullets_total;
	/// <summary>
	/// Reserve of bullets shown in bullets_total. At 0 the weapon dry-fires.
	/// </summary>
	int bullets_totales;

	/// <summary>
	/// Shots taken from the current magazine, also the index of the next bullet icon to hide.
	/// </summary>
	int msbs_disparos_counter = 0;
	public Text empty_mag;

	/// <summary>
	/// Current magazine capacity. Firing stops once msbs_disparos_counter reaches it.
	/// </summary>
	int msbs_limite_disparos = 10;

	public GameObject Panel_mag;
	public GameObject[] mini_panel_mag;

	/// <summary>
	/// Indexed by the saved LANGUAGE value, so only 0 and 1 are in range.
	/// </summary>
	string[] empty_texto = { "EMPTY","VACÍO"};
	int LANGUAGE;

	bool is_pumping;

	/// <summary>
	/// Seconds since the last firing frame. Past 0.8 s Update puts the Animator into pumping.
	/// </summary>
	float espera_volver_a_disparar;
	/// <summary>
	/// Starts a new magazine. It caps the capacity to the reserve, for example capacity 20 with 15
	/// left gives 15, then hides every icon up to the fixed capacity and shows the first
	/// msbs_limite_disparos.
	/// </summary>
	public void reload_m1(){
		msbs_disparos_counter = 0;
		empty_mag.gameObject.SetActive(false);

		if (msbs_limite_disparos >= bullets_totales) {
			Debug.Log ("no puedo rellenar cargador a tope porque me faltan balas totales");
			msbs_limite_disparos = bullets_totales;
		} 

		for (int i = 0; i < magazine_m1_cap_fija; i++) {

			bullets_msbs [i].SetActive (false);

		}
		for (int i = 0; i < msbs_limite_disparos; i++) {

			bullets_msbs [i].SetActive (true);
		}
	}

	/// <summary>
	/// Full magazine size, fixed once in Start after the W3U4 upgrade is applied.
	/// </summary>
	int magazine_m1_cap_fija;

	bool speed_play_reload_m1;

	/// <summary>
	/// Plays the fast reload clip only when Start found W3U3 level 2 or 3, and the slow one
	/// otherwise.
	/// </summary>
	public void Play_reload_m1(){

		if (speed_play_reload_m1) {
			GetComponent<AudioSource> ().clip = m1_reload;
			Debug.Log ("play reload FAST");
		} 
		else {
			Debug.Log ("play reload SLOW");
			GetComponent<AudioSource> ().clip = m1_reload_slow;
		}
		GetComponent<AudioSource> ().loop = false;
		GetComponent<AudioSource> ().volume = 1;
		GetComponent<AudioSource> ().Play ();

	}

	void Start () {

		LANGUAGE = PlayerPrefs.GetInt ("LANGUAGE");

	///cambio de idioma "EMPTY"
		empty_mag.text = ("" + empty_texto [LANGUAGE]);
	//NUEVO PANEL EMPTY - MINI EMPTY
		Panel_mag.SetActive(true);
	//

		headtrike_impact_PS = headtrike.GetComponent<ParticleSystem> ();

	//W3U3 LOAD LOAD LOAD TIME LOAD RELOAD LOAD TIME
		int m1_pump_upgrade1 = PlayerPrefs.GetInt ("W3U3");
		// W3U3 levels 0 to 3 set pump_speed to 0.65, 0.85, 0.9 or 0.95, both on the Animator and
		// in the field Update uses as the pump lockout time. Any other value leaves the field at
		// 0.
		if (m1_pump_upgrade1 == 0) {
			m1.SetFloat ("pump_speed", 0.65f);
			speed_play_reload_m1 = false;
			pump_speed = 0.65f;
		}
		if (m1_pump_upgrade1 == 1) {
			m1.SetFloat ("pump_speed", 0.85f);
			speed_play_reload_m1 = false;
			pump_speed = 0.85f;
		}
		if (m1_pump_upgrade1 == 2) {
			m1.SetFloat ("pump_speed", 0.9f);
			speed_play_reload_m1 = true;
			pump_speed = 0.9f;
		}
		if (m1_pump_upgrade1 == 3) {
			m1.SetFloat ("pump_speed", 0.95f);
			speed_play_reload_m1 = true;
			pump_speed = 0.95f;
		}
	//
	//W3U2 BULLETS COUNTER total
		int W3U2 = PlayerPrefs.GetInt ("W3U2");
		{
			// W3U2 levels 0 to 3 give 400, 600, 1000 or 1200 bullets. Any other value leaves 0,
			// which puts Update straight into dry fire.
			if (W3U2 == 0)bullets_totales = 400;
		}
		if (W3U2 == 1) bullets_totales = 600;
		if (W3U2 == 2) bullets_totales = 1000;
		if (W3U2 == 3) bullets_totales = 1200;

		bullets_total.text = bullets_totales.ToString ();

	//

		int aux_1 = 0;
		// aux_1 is how many of the 40 magazine slots are removed. Level 0 removes 20 for a
		// capacity of 20, and level 3 removes none for 40.
		int W3U4 = PlayerPrefs.GetInt ("W3U4");

		if (W3U4 == 0)aux_1 = 20;
		if (W3U4 == 1)aux_1 = 14;
		if (W3U4 == 2)aux_1 = 8;
		if (W3U4 == 3)aux_1 = 0;

	// mini panel en falso
		for (int i = 0; i < 3; i++) {

			// Needs at least three mini panels. Level 3 then leaves all of them hidden.
			mini_panel_mag [i].SetActive (false);
		}

	// mini panel true que corresponda
		if (W3U4 < 3)mini_panel_mag [W3U4].SetActive (true);
		Debug.Log ("sobran");
		Debug.Log (aux_1);
		// For example W3U4 = 1 gives 40 - 14 = 26 shots per magazine.
		msbs_limite_disparos = 40 - aux_1;

	//comienzo todas las balas
		for (int i = 0; i < 40; i++) {

			// bullets_msbs must hold at least 40 icons.
			bullets_msbs [i].SetActive (true);
		}
	// off las que sobran
		for (int i = 39; i > 39 - aux_1; i--) {

			// Walks down from index 39 and hides aux_1 icons. aux_1 = 14 hides 26..39, and aux_1 =
			// 0 hides none.
			bullets_msbs [i].SetActive (false);
		}


		magazine_m1_cap_fija = msbs_limite_disparos;
		M1_impact_PS = M1_impact.GetComponent<ParticleSystem> ();
		blood_impact_PS = blood_impact.GetComponent<ParticleSystem> ();

		string fire_KEY = PlayerPrefs.GetString ("KEY_fire");
		// An empty saved key falls back to X. Enum.Parse throws if the saved text is not a KeyCode
		// name.
		if(fire_KEY == string.Empty)fire_KEY = "X";

		keycodeResult = (KeyCode)System.Enum.Parse (typeof(KeyCode), fire_KEY );

		m1_burst1 = GetComponent<AudioSource> ();
		fire_joy = PlayerPrefs.GetString ("GAMEPAD_fire");

		shot_counter = 0;
		rafaga = 2;
		// Starting at 2 lets the first press use the first-shot branch (shot_counter above 1.95).
		shot_counter = 2;
	}



	bool dryfire_minibool;
	bool pumping_minibool;

	float dryfire_minicounter;
	float pump_speed;
	void Update () {

		espera_volver_a_disparar += Time.deltaTime;

		// After 0.8 s with no firing frame the pump state is requested on every frame until firing
		// resets the timer.
		if(espera_volver_a_disparar >0.8f){
			m1.SetBool("is_waiting",false);
			is_pumping=true;
			m1.SetBool("is_pumping",true);

		}

		// Reads the autofire value left from the previous frame, before this frame changes it.
		Trigger_press = m1.GetBool ("autofire");

		shot_counter -= Time.deltaTime;
		sg_counter -= Time.deltaTime;

	//MINIBOOL PUMPING
		if (pumping_minibool) {
			dryfire_minibool = true;
			dryfire_minicounter += Time.deltaTime;
			if (dryfire_minicounter > pump_speed) {
				pumping_minibool = false;
				dryfire_minicounter = 0;
			}
		} 
		else {
			dryfire_minibool = false;
		}
	//

		if (bullets_totales == 0) dryfire = true;
		else dryfire = false;


		// With the magazine spent and reserve left, the weapon is forced to pump. With no reserve
		// it dry-fires instead.
		if (msbs_disparos_counter >= msbs_limite_disparos && bullets_totales > 0) {
			pumping_minibool = true;
			is_pumping = true;
			m1.SetBool ("is_pumping", true);
		}


		// Hides the EMPTY label about 0.6 s after a dry click set this to 0.12.
		if (dryfire_conter > 0.1f) {
			dryfire_conter += Time.deltaTime;
			if (dryfire_conter > 0.7f) {
				empty_mag.gameObject.SetActive (false);
				dryfire_conter = 0;
			}
		}

        ////// 		accion PRESS O HOLD
        fire_touch=false;
    if(TouchControlsKit.TCKInput.GetAction("fireBtn", TouchControlsKit.EActionEvent.Press))fire_touch=true;

    if( fire_touch )
{

//stop_fire recain and not fire
if (m1.GetBool("down")){
	muzzle.SetActive (false);
	GetComponent<AudioSource> ().loop = false;
	return;
}

//stop_fire recain and not fire
if (pumping_minibool || m1.GetCurrentAnimatorStateInfo (0).IsName ("pump")) {

	Debug.Log ("M1 pumping return");
		if(pumping_minibool)Debug.Log ("pumping MINIBOOL = true");
	muzzle.SetActive (false);
	GetComponent<AudioSource> ().loop = false;
	return;
}

////NEW LIFE ON PUMPING M1

	espera_volver_a_disparar = 0;
	m1.SetBool("is_waiting",true);
	is_pumping=false;
	m1.SetBool("is_pumping",false);

	m1.SetBool ("jump", false);

//anulo disparo de msbs mientras disparo
	has_shot_sbs =1;
			m1.SetBool("firem1",true);
			muzzle.SetActive(true);
			m1.SetBool("autofire",true);

			// Magazine spent: the burst loop stops, the final clip plays once if autofire was set
			// last frame, and firem1 is cleared, which blocks both shoot branches below.
			if(msbs_disparos_counter >=msbs_limite_disparos){

				GetComponent<AudioSource>().loop = false;
				if(Trigger_press)m1_burst1.PlayOneShot(m1_burst_final,1f);
				m1.SetBool("autofire",false);
				m1.SetBool("firem1",false);
				muzzle.SetActive(false);


			}	
				///metra counter -09-07  
			if (metra_counter > 0) metra_counter +=Time.deltaTime;
			if (metra_counter > 0.05f) metra_counter =0;

			// No reserve: shows EMPTY and plays the dry click only when the click timer is at 0 or
			// below.
			if(dryfire){
				empty_mag.gameObject.SetActive(true);
				if(dryfire_conter <= 0.0f){
					
					GetComponent<AudioSource> ().loop = false;
					GetComponent<AudioSource>().clip = dry_fire;
					GetComponent<AudioSource>().volume = 1;
					GetComponent<AudioSource>().Play();
					dryfire_conter = 0.12f;
				}
			}
			else{
				GetComponent<AudioSource>().loop = true;
				GetComponent<AudioSource>().clip = m1_burst_01;
				GetComponent<AudioSource>().volume = 0.6f;
				empty_mag.gameObject.SetActive(false);

				// First-shot window: one shoot per frame, spending a bullet only when
				// disparo_primero is true.
				if (metra_counter == 0 && shot_counter >1.95 && m1.GetBool("firem1")){
						if(disparo_primero){
						bullets_msbs[msbs_disparos_counter].SetActive(false);
						msbs_disparos_counter++;
						bullets_totales--;
 						bullets_total.text = bullets_totales.ToString();
						}
						shoot();


						}

				else{
					// Outside the window disparo_mitad flips on each shooting frame, so a bullet
					// is spent on every second shoot call. For example 60 shooting frames spend 30
					// bullets.
					disparo_primero = !disparo_primero;
					if (metra_counter == 0 && m1.GetBool("firem1")) {

					disparo_mitad =!disparo_mitad;
					if(disparo_mitad){
						bullets_msbs [msbs_disparos_counter].SetActive (false);
						msbs_disparos_counter++;
						bullets_totales--;
 						bullets_total.text = bullets_totales.ToString ();
					}
						shoot ();

					}
				}

				// Restarts the looping burst clip if it stopped while the trigger was still held.
				if (!GetComponent<AudioSource> ().isPlaying && Trigger_press) {
					GetComponent<AudioSource> ().Play ();
				}
			}
			
		}

		else{/// end fire
			
			// Release clears the fire bools, leaves autofire false for next frame's Trigger_press,
			// and restores shot_counter so the next press gets a new first-shot window.
			has_shot_sbs =0;
			m1.SetBool("fire_sg",false);
			m1.SetBool("autofire",true);
			m1.SetBool("firem1",false);
			m1.SetBool("fire_msbs",false);
			m1.SetBool("msbs_single", false);
			if(shot_counter <2.0f)muzzle.SetActive(false);
				m1.SetBool("autofire",false);
				shot_counter = rafaga;
				GetComponent<AudioSource>().loop = false;
			muzzle.SetActive(false);
		}
	

	}//update

	 bool disparo_mitad;

	/// <summary>
	/// Uses hitObject and poton as last set by shoot. It matches the collider name, sends damage
	/// messages to the root object and bumps stage_manager.HITS_wave_n. Damage adds the W3U1
	/// upgrade level to a per-part base.
	/// </summary>
	void been_hit()
	{
		if (hitObject.name == "TAIL") {

			poton.SendMessage("Continuar_animacion");
			poton.SendMessage("disable_target_tail");
			poton.SendMessage("slow_tail_off");
            stage_manager.HITS_wave_n++;
		}
		if (hitObject.name == "BODYFORTRESS") {

			poton.SendMessage("Continuar_animacion");
			// Level 0 sends 1, and any level from 1 up is bumped by one, so level 1 sends 3.
			int aux1 = 1+PlayerPrefs.GetInt("W3U1");
			if(aux1 >=2)aux1 +=1;
			poton.SendMessage("Continuar",aux1);
            		stage_manager.HITS_wave_n++;

		}

		//raptor
		if (hitObject.name == "HEAD_RAPTOR") {
			stage_manager.HITS_wave_n++;
            		stage_manager.HEADSHOTS_wave_n++;
			poton.SendMessage("Continuar_animacion");
			// Level 0 sends 3, and every higher level gives 4 or more, which becomes 5.
			int aux1 = 3+PlayerPrefs.GetInt("W3U1");
			if(aux1 >=4)aux1 =5;
			poton.SendMessage("Continuar",aux1);		}
		//spino
		if (hitObject.name == "BODYSPINO") {
			poton.SendMessage("Continuar_animacion");
			// These bodies get Continuar with no damage argument.
			poton.SendMessage("Continuar");
            stage_manager.HITS_wave_n++;
		}
		if (hitObject.name == "BODYREX") {
			Debug.Log("bodyrex M1");
			poton.SendMessage("Continuar_animacion");
			poton.SendMessage("Continuar");
            stage_manager.HITS_wave_n++;
		}
		if (hitObject.name == "DILO_BODY2") {
			poton.SendMessage("Continuar_animacion");
			int aux1 = 3+PlayerPrefs.GetInt("W3U1");
			poton.SendMessage("Continuar", aux1);
            stage_manager.HITS_wave_n++;
		}

		if (hitObject.name == "BODY" ) {
			poton.SendMessage("Continuar_animacion");
			int aux1 = 1+PlayerPrefs.GetInt("W3U1");
			poton.SendMessage("Continuar", aux1);
            stage_manager.HITS_wave_n++;
		}

		if (hitObject.name == "HEAD" ) {
			poton.SendMessage("Continuar_animacion");
			int aux1 = 2+PlayerPrefs.GetInt("W3U1");
			poton.SendMessage("Continuar", aux1);
            stage_manager.HITS_wave_n++;
		}

		if (hitObject.name == "BABY_BODY" ) {
			poton.SendMessage ("die_two");
            stage_manager.HITS_wave_n++;
		}
		if (hitObject.name == "COMP_BODY" ) {
			// Reads the Animator on child 0: a jumping body switches to die_jump, otherwise the
			// root gets die_two.
			GameObject body = poton.transform.GetChild(0).gameObject;
			Animator comp_an = body.GetComponent<Animator>();
			if (comp_an.GetBool ("jump")) {
				comp_an.SetBool ("die_jump", true);
				comp_an.SetBool ("jump", false);
			} 
			else {
				poton.SendMessage ("die_two");
			}
            stage_manager.HITS_wave_n++;
		}
	}

	public GameObject headtrike;
	ParticleSystem headtrike_impact_PS;
	public GameObject oasis_shot;
	public Animator skull_shot;
	public GameObject bone_impact_PS;
	public GameObject rock_impact_PS;

	public GameObject spino_blood;

	int disparo_tercio;

	void shoot(){
		metra_counter =0.05f;
		//impact
		M1_impact_counter++;
		if (M1_impact_counter> 9){
			M1_impact_counter = 0;
            stage_manager.SHOTS_wave_n++;
		}
		// Casts up to 60 units along hit_crosshair's forward. Every effect and hit below needs
		// this ray to hit a collider.
		if (Physics.Raycast (hit_crosshair.transform.position, hit_crosshair.transform.forward, out hit, 60)) {
			hitObject = hit.collider.gameObject;
			pota = hitObject.transform.root;

			// Shooting a barrel plays its Explode animation, kills tagged "Respawn" objects in
			// range and flags "Enemy" objects nearby. The barrel object is then deactivated while
			// the rest of shoot goes on.
			if (hitObject.name == "barrel") {

				GameObject barrel = hitObject.transform.parent.gameObject;
				Animator anim_barrel = barrel.GetComponent<Animator>();

				anim_barrel.enabled = true;
				anim_barrel.SetBool ("Explode", true);

				enemy_explo = GameObject.FindGameObjectsWithTag ("Respawn");
				rex_explo = GameObject.FindGameObjectsWithTag ("Enemy");

				//get upgrade, calculate distance
				int aux_range = PlayerPrefs.GetInt ("UPG_13_EXPLO");
				// Radius for Respawn targets: UPG_13_EXPLO level 0 gives 6 and level 2 gives 12,
				// with a height difference under 5.
				float aux_distance = aux_range*3f+6;

				//para enemigos
				foreach (GameObject en in enemy_explo) {
					float distance = Vector3.Distance (hitObject.transform.position, en.transform.position);
					float altura = Mathf.Abs(hitObject.transform.position.y - en.transform.position.y) ;


					if (distance < aux_distance && altura < 5) {

						ultimo_killed = new Vector3 (en.transform.position.x, en.transform.position.y, en.transform.position.z);
						Animator anim_en = en.GetComponent<Animator> ();
						// Freezes the target's Animator before die_two and records its position
						// for the double-kill text.
						anim_en.speed = 0;

						en.SendMessage ("die_two");

						muertes_explo++;
					}
				}//for

				foreach (GameObject rex in rex_explo) {
					// Levels 2 and 3 are remapped to 4 and 6, so the Enemy radius is 2, 5, 14 or
					// 20 with a height difference under 3. After the first pass the remapped value
					// no longer matches, so the radius stays fixed.
					if (aux_range == 2) aux_range = 4;
					if (aux_range == 3) aux_range = 6;
					aux_distance = aux_range*3f+2;
					float distance = Vector3.Distance (hitObject.transform.position, rex.transform.position);
					float altura = Mathf.Abs(hitObject.transform.position.y - rex.transform.position.y) ;

					if (distance < aux_distance && altura < 3) {

																	//lanzar rexplosion
						rex_glow.REX_PLOSION = true;

					//pequeña bola miguita
						rex.SendMessage ("health_bar_on");
					}
				}//for
				// Two or more kills from one barrel show the double-kill text 2 units above the
				// last victim for 2 s.
				if (muertes_explo > 1) {
					doublekill_BARREL = true;

					instantiatedObj = Instantiate (doublekill_text, ultimo_killed+new Vector3(0,2,0), Quaternion.identity) as GameObject;
					instantiatedObj.SetActive (true);
					Destroy (instantiatedObj, 2f);
					//stage_manager
					stage_manager.DOUBLEKILL_wave_n++;
				}
                
				stage_manager.HITS_wave_n += muertes_explo;


				// Kills are added to the hit count, then the counter is cleared for the next
				// barrel.
				muertes_explo = 0;
				hitObject.SetActive (false);

			}//if barrel
            
			//Ricochet sound
			int aux_num = Random.Range(0,100);
			if (aux_num < 10 && hitObject.tag == "Respawn") {
				Ricochet = hitObject.GetComponent<AudioSource> ();
				Ricochet.Play ();
			}
			//MATERIALES instantiate -> sparks, dust
			//VFX
			if (hitObject.name == "container" && aux_num < 25) {
				//muzzle_impact_material
				if (Random.Range (0, 100) > 40) {
					instantiatedObj = Instantiate (M1_impact_metal1, hit.point, Quaternion.FromToRotation (Vector3.forward, hit.normal)) as GameObject;
					instantiatedObj.SetActive (true);
					Destroy (instantiatedObj, 0.3f);

				} else if (Random.Range (0, 100) < 40 ) {

					instantiatedObj = Instantiate (M1_impact_metal2, hit.point, Quaternion.FromToRotation (Vector3.forward, hit.normal)) as GameObject;
					instantiatedObj.SetActive (true);
					Destroy (instantiatedObj, 0.3f);

				} else {
					instantiatedObj = Instantiate (M1_impact_metal_rebote, hit.point, Quaternion.FromToRotation (Vector3.forward, hit.normal)) as GameObject;
					instantiatedObj.SetActive (true);
					Destroy (instantiatedObj, 0.5f);
				}
			}
			else if (hitObject.name == "rex_repel") {
				//muzzle_impact_material
				if (Random.Range (0, 100) > 90) {
					instantiatedObj = Instantiate (M1_impact_rex1, hit.point, Quaternion.FromToRotation (Vector3.forward, hit.normal)) as GameObject;
					instantiatedObj.SetActive (true);
					Destroy (instantiatedObj, 0.3f);

				} else if (aux_num < 10 ) {

					instantiatedObj = Instantiate (M1_impact_rex2, hit.point, Quaternion.FromToRotation (Vector3.forward, hit.normal)) as GameObject;
					instantiatedObj.SetActive (true);
					Destroy (instantiatedObj, 0.3f);

				} else if(Random.Range (0, 100) > 80){
					instantiatedObj = Instantiate (M1_impact_rex_rebote, hit.point, Quaternion.FromToRotation (Vector3.forward, hit.normal)) as GameObject;
					instantiatedObj.SetActive (true);
					Destroy (instantiatedObj, 0.5f);
				}
			}
			else if (aux_num < 20 ) {
				// The impact always faces up, not along the surface normal, and lives for its
				// particle system's main duration.
				instantiatedObj = Instantiate (M1_impact, hit.point, Quaternion.FromToRotation (Vector3.forward, Vector3.up)) as GameObject;
				instantiatedObj.SetActive (true);
				Destroy (instantiatedObj, M1_impact_PS.main.duration);
			}
			//HOLE
			if (aux_num < 10) {
				if (hitObject.tag == "terrain") {
					instantiatedObj = Instantiate (muzzle_impact, hit.point, Quaternion.FromToRotation (Vector3.forward, Vector3.up + hit.normal)) as GameObject;
					instantiatedObj.SetActive (true);
					Destroy (instantiatedObj, 0.3f);
					// Terrain, skull and oasis holes return here, so those shots never reach the
					// enemy-hit code.
					return;
				} else {
					if (hitObject.name == "container_deep") {
						instantiatedObj = Instantiate (M1_impact_metal_deep, hit.point, Quaternion.FromToRotation (Vector3.forward, hit.normal)) as GameObject;
						instantiatedObj.SetActive (true);
						Destroy (instantiatedObj, 0.3f);
                            
                    }
					if (hitObject.tag == "skull" && aux_num < 5 ) {
						instantiatedObj = Instantiate (bone_impact_PS, hit.point, Quaternion.FromToRotation (Vector3.forward, Vector3.up + hit.normal)) as GameObject;
						instantiatedObj.SetActive (true);
						Destroy (instantiatedObj, 2);
						skull_shot.SetBool ("skull_shot", true);
						return;
						}
					if (hitObject.tag == "oasis" && aux_num < 10) {
						instantiatedObj = Instantiate (oasis_shot, hit.point, Quaternion.identity );
						instantiatedObj.SetActive (true);
						Destroy (instantiatedObj, 2);
						return;
					}

					if(hitObject.tag == "rock" && aux_num < 10){
				
						// Rock uses two fresh rolls: above 65 gives box1, otherwise under 60 gives
						// box2, else the rebound effect.
						if (Random.Range (0, 100) > 65)	{
							instantiatedObj = Instantiate (M1_impact_box1, hit.point, Quaternion.FromToRotation (Vector3.forward, hit.normal)) as GameObject;
							instantiatedObj.SetActive (true);
							Destroy (instantiatedObj, 0.7f);
						}
						else if(Random.Range (0, 100) < 60){
							instantiatedObj = Instantiate (M1_impact_box2, hit.point, Quaternion.FromToRotation (Vector3.forward, hit.normal)) as GameObject;
							instantiatedObj.SetActive (true);
							Destroy (instantiatedObj, 0.9f);
						}
						else{
							instantiatedObj = Instantiate (M1_impact_box_rebote, hit.point, Quaternion.FromToRotation (Vector3.forward, hit.normal)) as GameObject;
							instantiatedObj.SetActive (true);
							Destroy (instantiatedObj, 1f);
						}

					}

				}
			}

			// Damage targets the root of the hit collider's hierarchy.
			poton = pota.gameObject;
			Animator anima = poton.GetComponent<Animator> ();

			// A root whose Animator speed is 0 has already been hit, or is dying from a barrel,
			// and is skipped until its speed is nonzero again.
			if (anima != null && anima.speed == 0)return;
				

			///GREEN RAPTOR BODY y SPINO
			if (anima != null && hitObject.tag == "Target" && M1_impact_counter == 0) {


				//blood
				if (Random.Range(0,100) > 50) {
					instantiatedObj = Instantiate (blood_impact, hit.point, Quaternion.Euler (new Vector3 (270, 90, 0))) as GameObject;
				} else {
					instantiatedObj = Instantiate (blood_impact2, hit.point, Quaternion.Euler (new Vector3 (270, 90, 0))) as GameObject;
				}

				instantiatedObj.SetActive (true);
				Destroy (instantiatedObj, blood_impact_PS.main.duration);

				//animacion
				anima.speed = 0;

				//damage to health_bar
				if (anima.enabled && hitObject.name == "HEAD") {
					instantiatedObj = Instantiate (headshot_text, hitObject.transform.position+new Vector3(0,0.5f,0), Quaternion.identity) as GameObject;
					instantiatedObj.SetActive (true);
					Destroy (instantiatedObj, 2f);
				}
				if (anima.enabled && hitObject.name == "HEAD_TRIKE") {
					// HEAD_TRIKE sets the speed back to 1, so these roots stay open to later hits.
					anima.speed = 1;
					instantiatedObj = Instantiate (headtrike, hit.point, Quaternion.FromToRotation(Vector3.forward, Vector3.up+(hit.normal/1f) ) ) as GameObject;
					instantiatedObj.SetActive (true);
					Destroy (instantiatedObj, headtrike_impact_PS.main.duration);
				}
				if (hitObject.name == "BODYSPINO") {

					instantiatedObj = Instantiate (spino_blood, hit.point, 
						Quaternion.FromToRotation(Vector3.forward, (Vector3.up+(hit.normal)) ) );
					instantiatedObj.SetActive (true);
					Destroy (instantiatedObj, 0.6f);
				}

//raptor instantite
				if (anima.enabled && hitObject.name == "HEAD_RAPTOR") {
					instantiatedObj = Instantiate (headshot_text, hitObject.transform.position+new Vector3(0,0.5f,0), Quaternion.identity) as GameObject;
					instantiatedObj.SetActive (true);
					Destroy (instantiatedObj, 2f);
				}


				if (anima.enabled) {	
					been_hit();
				}
			}


			///YELLOW REX
			if (anima != null &&  hitObject.tag == "Special_target" && M1_impact_counter == 0) {

				//blood
				if (Random.Range(0,100) > 50) {
					instantiatedObj = Instantiate (blood_impact_rex, hit.point, Quaternion.Euler (new Vector3 (270, 90, 0))) as GameObject;
				} else {
					instantiatedObj = Instantiate (blood_impact_rex2, hit.point, Quaternion.Euler (new Vector3 (270, 90, 0))) as GameObject;
				}

				instantiatedObj.SetActive (true);
				Destroy (instantiatedObj, blood_impact_PS.main.duration);
				anima.speed = 0;

					//damage to health_bar
				if (anima.enabled && hitObject.name == "HEAD") {
					instantiatedObj = Instantiate (headshot_text, hitObject.transform.position+new Vector3(0,2f,0), Quaternion.identity) as GameObject;
					instantiatedObj.SetActive (true);
					Destroy (instantiatedObj, 2f);
				}
				if (anima.enabled) {

					been_hit();
				}
			}

		}//end_Raycast

	}//void
}//class
