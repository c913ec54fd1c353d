/*
 * Controls the fire animation, muzzle flash and shot sound of a burst weapon from mouse or gamepad
 * input. Each press starts one burst, and holding the button does not start another until it is
 * released. shoot and been_hit follow the same pattern as the shotgun script: raycast from
 * hit_crosshair, freeze a Target's root Animator, then send hit or death messages by collider
 * name. They count hits and headshots on stage_manager.
 */
using UnityEngine;
using TouchControlsKit;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class Weapon_MSBS_Animation_control : MonoBehaviour
{

public static bool shot = false;
	private Transform pota;
	
		GameObject poton;

    public Animator dummycam;
    GameObject current_wave;
    public AudioSource sg_shot_pump;
    RaycastHit hit;
    public GameObject hit_crosshair;
    GameObject hitObject;
    public GameObject target;
    public Animator m1;
    public GameObject muzzle;
    public GameObject muzzle_impact;
    public GameObject blood_impact;
    int M1_impact_counter;
    GameObject instantiatedObj;
    ParticleSystem SG_impact_PS;
    ParticleSystem blood_impact_PS;
    float sg_muzz_fogo_counter;
    public int msbs_int_shot_counter;
    float shot_counter;
    string fire_joy;
    float sg_counter;
    public AudioClip headshot;
    public AudioClip rebote;
    public GameObject headshot_text;
    Animator animator_target;
    float msbs_just_shot;
    float msbs_shot_loop_end;

    /// <summary>
    /// Length of one burst in seconds. Update loads it into shot_counter, and fire_sg is cleared
    /// once that falls below 1.2, so a burst lasts about 0.8 s.
    /// </summary>
    float rafaga = 2f;
    

    // Use this for initialization
    void Start()
    {
        SG_impact_PS = muzzle_impact.GetComponent<ParticleSystem>();
        blood_impact_PS = blood_impact.GetComponent<ParticleSystem>();
        fire_joy = PlayerPrefs.GetString("GAMEPAD_fire");
        shot_counter = 0f;
    }

    // Update is called once per frame
    void Update()
    {
        
        // Counts down every frame. Below 1.2 it clears fire_sg and the muzzle, which ends the
        // current burst.
        shot_counter -= Time.deltaTime;

        if(shot_counter < 1.2f)
        {
            m1.SetBool("fire_sg", false);
            muzzle.SetActive(false);
        }

            // Fire comes from the Mouse 0 button or the gamepad axis named in the GAMEPAD_fire
            // preference.
            if (Input.GetButton("Mouse 0") || Input.GetAxis(fire_joy) > 0f)
            {

                // A new burst starts only when autofire is off (button released since the last
                // press) and no burst is running.
                if (!m1.GetBool("autofire") && !m1.GetBool("fire_sg"))
                {
                    m1.SetBool("fire_sg", true);
                    muzzle.SetActive(true);
                    stage_manager.SHOTS_wave_n++;
                    sg_shot_pump.Play();
                    shot_counter = rafaga;
                }
                // Autofire stays on while the button is held and is cleared on release. That
                // release is what lets the next press start a burst.
                m1.SetBool("autofire", true);
                if (msbs_just_shot > 0.3)
                {
                msbs_just_shot = 0;

            }
            
        }
        else
        {
            m1.SetBool("autofire", false);
        }

    }
    void fire()
    {

        target.GetComponent<Animation>()["fire"].speed = 0.1f;
        target.GetComponent<Animation>().Play("fire");

    }
    void run()
    {

        target.GetComponent<Animation>()["running"].speed = 0.4f;
        target.GetComponent<Animation>().Play("running");

    }
    /// <summary>
    /// Turns the muzzle on, then hides it while the flash timer is 0. A running timer grows by
    /// frame time and resets to 0 after passing 0.3.
    /// </summary>
    void rechargeSG()
    {
        muzzle.SetActive(true);

        if (sg_muzz_fogo_counter == 0)
        {
            muzzle.SetActive(false);
        }
        if (sg_muzz_fogo_counter > 0.3f)
        {
            sg_muzz_fogo_counter = 0;
        }
        if (sg_muzz_fogo_counter > 0f)
        {
            sg_muzz_fogo_counter += Time.deltaTime;
        }
    }

    /// <summary>
    /// Sends a hit message to poton by collider name, and adds to HITS_wave_n (and HEADSHOTS_wave_n
    /// for HEAD).
    /// </summary>
    void been_hit()
    {
            if (hitObject.name == "BODY")
            {
                poton.SendMessage("hit");
			    stage_manager.HITS_wave_n++;
            }
            if (hitObject.name == "COMP_BODY")
            {
                GameObject child = poton.transform.GetChild(0).gameObject;
                Animator anim_del_dino = child.GetComponent<Animator>();
                // A COMP_BODY dino that is jumping gets the jump-death animation. Otherwise
                // Random.Range(0, 100) returns 0 to 99, so die is sent for 36 to 99 (64 in 100)
                // and die_two for the rest.
                if (anim_del_dino.GetBool("jump"))
                {
                    anim_del_dino.SetBool("die_jump", true);
                    anim_del_dino.SetBool("jump", false);
                }
                else if (Random.Range(0, 100) > 35)
                {
                    poton.SendMessage("die");
                }
                else
                {
                    poton.SendMessage("die_two");
                }
			    stage_manager.HITS_wave_n++;
            }

            if (hitObject.name == "HEAD")
            {
				    stage_manager.HITS_wave_n++;
				    stage_manager.HEADSHOTS_wave_n++;
                poton.SendMessage("hit_head");
            }
	}
    /// <summary>
    /// Casts one ray from the crosshair. It places an impact at the hit point. For a Target whose
    /// root Animator is not frozen, it spawns blood, sets the Animator speed to 0 and calls
    /// been_hit.
    /// </summary>
    void shoot()
    {
		
			if (Physics.Raycast (hit_crosshair.transform.position, hit_crosshair.transform.forward, out hit)) {
				hitObject = hit.collider.gameObject;
				pota = hitObject.transform.root;
                // Reset to 0 before the Target check, so that check passes on every shot.
                M1_impact_counter = 0;

				//------------INSTANCIA DE BALAZO-------

				muzzle_impact.transform.position = hit.point;
				blood_impact.transform.position = hit.point;
				instantiatedObj = Instantiate (muzzle_impact, hit.point, Quaternion.identity);
				instantiatedObj.SetActive (true);
				Destroy(instantiatedObj, SG_impact_PS.main.duration);

				//--------------FIN INSTANCIA BALAZO


				poton = pota.gameObject;
				animator_target = poton.GetComponent<Animator> ();
				if (animator_target != null) {
					// A root Animator already at speed 0 was hit before. The shot ends after the
					// generic impact.
					if (animator_target.speed == 0) {
						return;
					}


				}

				if (hitObject.name == "jeep") {
					gameObject.GetComponent<AudioSource> ().clip = rebote;
					gameObject.GetComponent<AudioSource> ().volume = 1f;
					gameObject.GetComponent<AudioSource> ().Play ();

				}
				if (animator_target != null) {
					if (hitObject.tag == "Target" && M1_impact_counter == 0) {
						//------INSTANCIA DE SANGRE SOBRE TARGET ---------

						instantiatedObj = Instantiate (blood_impact, hit.point, Quaternion.identity);
						instantiatedObj.SetActive (true);
						Destroy(instantiatedObj, blood_impact_PS.main.duration);


						//-----FIN INSTANCIA DE SANGRE SOBRE TARGET ---------


						animator_target.speed = 0f;

						// Headshot text is placed 2 units above the head collider for 2 s.
						if (animator_target.enabled == true && hitObject.name == "HEAD") {
							instantiatedObj = Instantiate (headshot_text, hitObject.transform.position + new Vector3(0f, 2f ,0f), Quaternion.identity);
							instantiatedObj.SetActive (true);
							Destroy(instantiatedObj, 2f);
						}

						if (animator_target.enabled == true && hitObject.name == "HEAD_TRIKE") {
							// Trike head hits restore speed 1 and play the ricochet clip instead
							// of staying frozen.
							animator_target.speed = 1;
							gameObject.GetComponent<AudioSource> ().clip = rebote;
							gameObject.GetComponent<AudioSource> ().volume = 1f;
							gameObject.GetComponent<AudioSource> ().Play ();


						}
						if (animator_target.enabled == true) {
							been_hit ();


						}
					}
				}

			}
        
		

}

}
