/*
 * Drives a pump-action weapon from a touch fire button: each Update advances a set of timers,
 * decides whether a press fires, dry-fires or is ignored, and counts shots against a per-magazine
 * limit derived from stored upgrades. A firing press goes through shoot_parameters to set animator
 * flags and through shoot_effects to spend a round, start the muzzle flash and call shoot. shoot
 * raycasts from the crosshair and branches on the hit collider's name and tag to spawn impact
 * effects, explode barrels or call been_hit, which turns a body-part name into messages sent to
 * the hit enemy's root object. Reload happens when the animator reaches the pump_msbs state, which
 * resets the shot count and refills the magazine icons. Start must run first, since it sets the
 * limits, totals and cached particle systems that the rest relies on.
 */
using UnityEngine;
using UnityEngine.UI;


public class Weapon_MSBS_as_SG2 : MonoBehaviour {

    public static bool shot = false;
    private bool fire_touch;

    private Transform pota;
    private GameObject poton;
    public Animator dummycam;
    private GameObject current_wave;

 
    public AudioSource sg_shot_pump;
	
	private RaycastHit hit;



    // for the collider tracking Down here is the hit var

    public GameObject hit_crosshair;
	private GameObject hitObject;
    public GameObject target;
	public Animator m1;
	public GameObject muzzle;
    public GameObject muzzle2;
	public GameObject muzzle_impact;
    public GameObject blood_impact;



    // for the impact cooldown

    private int M1_impact_counter;

    private GameObject instantiatedObj;



    ParticleSystem SG_impact_PS;
    ParticleSystem blood_impact_PS;




	private float sg_muzz_fogo_counter;



	public int gun_type;




    /// <summary>
    /// Static, so one value is shared by all instances and readable from other classes; it is set
    /// to 1 on a press and cleared back to 0 in several places within the same Update.
    /// </summary>
    public static int has_shot_sbs = 0;
    bool Trigger_press = false;



    /// <summary>
    /// Counts down every frame and is reloaded with rafaga whenever the button is up; once it drops
    /// below 1.3 while the button is held, autofire is forced on.
    /// </summary>
    float shot_counter = 0;

    int bullets_totales;
    public Text bullets_total;

    private string fire_joy;

    /// <summary>
    /// Counts down every frame and is set to recharge_time on each shot; a value above 0.1 marks a
    /// follow-up shot fired within about recharge_time minus 0.1 seconds (1.0 s by default) of the
    /// previous one.
    /// </summary>
    float sg_counter;

    public AudioClip headshot;
    public AudioClip rebote;
    public AudioClip dry_fire;

    /// <summary>
    /// Recomputed every frame in Update: true when the magazine is spent or fewer than 2 rounds
    /// remain in reserve.
    /// </summary>
    bool dryfire= false;
    /// <summary>
    /// Zero means idle; shoot_effects arms it, and Update then waits for the pump animation to
    /// reload.
    /// </summary>
    float dryfire_conter;

    public GameObject headshot_text;


    Animator animator_target;

    AudioSource Ricochet;

    /// <summary>
    /// Zero means idle; any positive value is a running timer that switches msbs_loop off once it
    /// passes estado_loop_limit.
    /// </summary>
    public float estado_loop_counter = 0f;
    public float estado_loop_limit = 0.5f;
    public float estado_loop_lapse_limit = 0.3f;

    /// <summary>
    /// Shots counted since the last pump; firing stops once it exceeds msbs_limite_disparos.
    /// </summary>
    private int msbs_disparos_counter = 0;
    public int msbs_limite_disparos = 5;

    /// <summary>
    /// Grows every frame and is reset to 0 on each firing press, so shots are at least
    /// shot_interval_limit seconds apart.
    /// </summary>
    private float shot_interval = 0;
    public float shot_interval_limit = 0.3f;

    KeyCode keycodeResult;

    public GameObject headtrike;
    ParticleSystem headtrike_impact_PS;
    


    public GameObject oasis_shot;
    public Animator skull_shot;
    public GameObject bone_impact_PS;
    public GameObject rock_impact_PS;

    public GameObject spino_blood;
    public GameObject[] bullets_msbs;

    public Text empty_mag;
    public GameObject Panel_mag;

    public float recharge_time = 1.1f;

    float rafaga = 2f;


    // impact particle M1

    public GameObject M1_impact;
    ParticleSystem M1_impact_PS;

    //-------------------



    //DAMAGE SHOT IMPACTS

    public GameObject M1_impact_metal1;
    public GameObject M1_impact_metal2;
    public GameObject M1_impact_metal_rebote;
    public GameObject M1_impact_metal_deep;

    public GameObject M1_impact_box1;
    public GameObject M1_impact_box2;
    public GameObject M1_impact_box_rebote;

    //---REX IMPACTS


    public GameObject M1_impact_rex1;
    public GameObject M1_impact_rex2;
    public GameObject M1_impact_rex_rebote;




    private int LANGUAGE;

    /// <summary>
    /// Indexed by LANGUAGE, so only stored values 0 and 1 select a text.
    /// </summary>
    string[] empty_texto= {"EMPTY", "VACÍO"};


    private float pump_speed;
    /// <summary>
    /// Enemies killed by one barrel explosion; added to the wave hit count and zeroed at the end of
    /// that explosion.
    /// </summary>
    private int muertes_explo;
    private Vector3 ultimo_killed;

    public static bool doublekill_BARREL_SG;
    public GameObject doublekill_text;

    private GameObject[] enemy_explo;
    private GameObject[] rex_explo;

    private bool bullet_zero;
    private float bullet_zero_counter;



    void Start()
    {
        LANGUAGE = PlayerPrefs.GetInt("LANGUAGE");

        // A LANGUAGE value outside 0..1 makes this array lookup throw.
        empty_mag.text = empty_texto[LANGUAGE];

        Panel_mag.SetActive(true);


        //----PUMP SPEED UPGRADE

        int pump_speed_upgrade = PlayerPrefs.GetInt("W2U3");
        Debug.Log("msbs reload speed " + pump_speed_upgrade);

        // Only stored values 0 to 3 are matched; any other value leaves pump_speed at its default
        // of 0, which is then written to the animator.
        if (pump_speed_upgrade == 0)
        {
            pump_speed = 0.6f;
        }
        if (pump_speed_upgrade == 1)
        {
            pump_speed = 0.8f;
        }
        if (pump_speed_upgrade == 2)
        {
            pump_speed = 0.9f;
        }
        if (pump_speed_upgrade == 3)
        {
            pump_speed = 1f;
        }




        m1.SetFloat("pump_speed", pump_speed);



        int mag_size = 0;
        int msbs_magsize_upgrade = PlayerPrefs.GetInt("W2U4");





        //MSBS BULLET TOTAL UPGRADE
        int bullets_total_upgrade = PlayerPrefs.GetInt("W2U2");


        // Reserve sizes are 100, 150, 200 or 300; an unmatched value leaves 0, which Update treats
        // as empty because it is below 2.
        if (bullets_total_upgrade == 0)
        {
            bullets_totales = 100;
        }
        if (bullets_total_upgrade == 1)
        {
            bullets_totales = 150;
        }
        if (bullets_total_upgrade == 2)
        {
            bullets_totales = 200;
        }
        if (bullets_total_upgrade == 3)
        {
            bullets_totales = 300;
        }

        bullets_total.text = bullets_totales.ToString();


       


        //----BULLETS UPGRADE

        if (msbs_magsize_upgrade == 0)
        {
            // mag_size is the number of icons to hide, so higher upgrades hide fewer: levels 0 to
            // 3 give 6, 4, 2 and 0.
            mag_size = 6;
        }
        if (msbs_magsize_upgrade == 1)
        {
            mag_size = 4;
        }
        if (msbs_magsize_upgrade == 2)
        {
            mag_size = 2;
        }
        if (msbs_magsize_upgrade == 3)
        {
            mag_size = 0;
        }


        Debug.Log("mag_size");
        Debug.Log(msbs_magsize_upgrade);


        // The limit works out to 9 - mag_size, that is 3, 5, 7 or 9, and the icons left visible
        // after Start number exactly the limit plus 2.
        msbs_limite_disparos = 11 - mag_size-2;


        // Hides mag_size icons counting down from index 10: with mag_size 6 it hides 10 to 5 and
        // leaves 0 to 4 visible, five icons for a limit of 3. bullets_msbs must hold at least 11
        // entries.
        for (int i = 10; i > 10 - mag_size; i--)
        {
            bullets_msbs[i].SetActive(false);
        }




        // Cached so later Destroy calls can use each system's main.duration as the lifetime of the
        // cloned effect.
        SG_impact_PS = muzzle_impact.GetComponent<ParticleSystem>();
        blood_impact_PS = blood_impact.GetComponent<ParticleSystem>();
        headtrike_impact_PS = headtrike.GetComponent<ParticleSystem>();


        fire_joy = PlayerPrefs.GetString("GAMEPAD_fire");
        shot_counter = 0;

        string chutes = PlayerPrefs.GetString("KEY_fire");

        // The stored KEY_fire value is overwritten, so the parse below always sees "X".
        chutes = "X";
        keycodeResult = (KeyCode)System.Enum.Parse(typeof(KeyCode), chutes);

    }





    // Update is called once per frame
    void Update()
    {
        shot_interval += Time.deltaTime;


        // Example: a shot sets the counter to 0.1; with the default limit of 0.5 it switches
        // msbs_loop off after about 0.4 s, or about 0.2 s while dry-firing, because it then
        // advances twice per frame.
        if(estado_loop_counter > 0f)
        {
            estado_loop_counter += Time.deltaTime;
            if (dryfire)
            {
                estado_loop_counter += Time.deltaTime;
            }
               

               

        }

        if (estado_loop_counter> estado_loop_limit)
        {
            estado_loop_counter = 0f;
            m1.SetBool("msbs_loop", false);
        }




        // The magazine counts as spent once more than msbs_limite_disparos shots were counted
        // since the last pump; a reserve below 2 has the same effect.
        if (msbs_disparos_counter > msbs_limite_disparos || bullets_totales <2)
        {
            dryfire = true;

            if (bullets_totales < 2)
                {

                // Grows while the reserve is empty and is reset by each press; the last check in
                // Update hides the empty text once it passes 0.5.
                bullet_zero_counter += Time.deltaTime;



                empty_mag.gameObject.SetActive(true);
                bullets_total.text = "0";



                // Hides the icons that Start or the last reload left lit, which number
                // msbs_limite_disparos plus 2.
                for (int i = 0; i < msbs_limite_disparos + 2; i++)
                {
                    bullets_msbs[i].SetActive(false);
                }

                if (!bullet_zero)
                {
                    bullet_zero = true;

                }

            }


        }
        else
        {
            dryfire = false;
        }



        // shoot_effects arms this at 0.12, just over the 0.1 threshold; about 0.18 s later it
        // passes 0.3 and is parked at 1.2, and from then on every frame checks whether the
        // animator is in pump_msbs, the only reload path here.
        if (dryfire_conter > 0.1f)
        {
            dryfire_conter += 1 * Time.deltaTime;

            if (dryfire_conter>0.3f)
            {

                dryfire_conter = 1.2f;

                if (m1.GetCurrentAnimatorStateInfo(0).IsName("pump_msbs"))
                {
                    msbs_disparos_counter = 0;
                    dryfire = false;
                    dryfire_conter = 0f;
                    empty_mag.gameObject.SetActive(false);

                    // Shrinks the magazine when the reserve runs low: with 5 rounds left and a
                    // limit of 7, 9 > 3 holds, so the limit becomes 3 and five icons are lit.
                    // Nothing but Start ever raises the limit again.
                    if ( msbs_limite_disparos + 2 > bullets_totales - 2)
                    {
                        msbs_limite_disparos = bullets_totales - 2;
                    }


                    for (int i = 0; i < (msbs_limite_disparos + 2) ; i++)
                    {
                        bullets_msbs[i].SetActive(true);
                    }
                }
            }
        }




        shot_counter -= Time.deltaTime;

        sg_counter -= Time.deltaTime;

        

        fire_touch = false;
        // Fire input is read only from this touch button; fire_touch stays true for every frame
        // the button is held.
        if (TouchControlsKit.TCKInput.GetAction("fireBtn", TouchControlsKit.EActionEvent.Press))
            fire_touch = true;

        

        



        if (fire_touch)
        {
            bullet_zero_counter = 0;

            // While the animator's down flag is set, Update stops here, so the muzzle timer in
            // rechargeSG and the empty-text check below are skipped for that frame.
            if (m1.GetBool("down"))
            {
                return;
            }

            has_shot_sbs = 1;

            // Captures autofire before this frame changes it. shoot_parameters sets autofire and
            // only a release clears it, so a held button fires once and is then blocked until it
            // is released.
            Trigger_press = m1.GetBool("autofire");

            // Reached about 0.7 s into a hold (2 minus 1.3): autofire is forced on and the fire
            // flag and muzzle are cleared.
            if (shot_counter < 1.3f)
            {
                m1.SetBool("autofire", true);
                Trigger_press = m1.GetBool("autofire");
                m1.SetBool("fire_sg", false);

                muzzle.SetActive(false);
                has_shot_sbs = 0;
            }


            // A press during the pump animation resets the shot count and sets is_pumping, which
            // blocks firing on this frame.
            if (m1.GetCurrentAnimatorStateInfo(0).IsName("pump_msbs"))
            {
                m1.SetBool("is_pumping", true);

                msbs_disparos_counter = 0;
            }
            else
            {
                m1.SetBool("is_pumping", false);
            }

            if (!m1.GetBool("is_pumping") && !Trigger_press && shot_interval > shot_interval_limit)
            {


                // estado_loop_counter lets the loop animation play for a short lapse
                // before it is switched off again

                if (sg_counter > 0.1)
                {
                    // Follow-up shot inside the recharge window: the count always advances, the
                    // loop timer restarts at 0.1 and msbs_loop is turned on.
                    shot_interval = 0;
                    ++msbs_disparos_counter;
  
                    estado_loop_counter = 0.1f;
                    m1.SetBool("msbs_loop",true);
               

                    sg_counter = recharge_time;
                    m1.SetBool("msbs_single", true);
                   
                    
                    shoot_parameters();

                    // shoot_parameters has already run, so even a dry fire sets the animator flags
                    // and blocks further shots until release.
                    if (dryfire)
                    {
                        empty_mag.gameObject.SetActive(true);
                        // Plays through this object's own AudioSource, replacing whatever clip it
                        // held.
                        GetComponent<AudioSource>().clip = dry_fire;
                        GetComponent<AudioSource>().volume = 1f;
                        GetComponent<AudioSource>().Play();
                    }
                    else {
                        empty_mag.gameObject.SetActive(false);
                        shoot_effects();
                    }

                }


                else 
                {
                    // First shot after the recharge window: the count only advances when the icon
                    // at the current index is already hidden, and the loop timer starts at 0.11
                    // without setting msbs_loop. The icon lookup is skipped while dryfire is true.
                    shot_interval = 0;
                    if (!dryfire && !bullets_msbs[msbs_disparos_counter].activeSelf) ++msbs_disparos_counter;

                    estado_loop_counter = 0.11f;
                    m1.SetBool("msbs_single", true);
                    shoot_parameters();

                    if (dryfire)
                    {
                        GetComponent<AudioSource>().clip = dry_fire;
                        GetComponent<AudioSource>().volume = 1f;
                        GetComponent<AudioSource>().Play();
                    }
                    else
                    {
                        
                        shoot_effects();
                    }
                }
            
            
            }



        }
        else
        {

            // Button up: clears the fire state so the next press can shoot again.
            has_shot_sbs = 0;
            m1.SetBool("fire_sg", false);

            if (shot_counter < 2f)
            {
                muzzle.SetActive(false);
            }

            m1.SetBool("autofire", false);

            // Reloads the hold timer, so the 1.3 threshold is reached about 0.7 s into the next
            // press.
            shot_counter = rafaga;
            

                m1.SetBool("msbs_single", false);

        }





        rechargeSG();


        // While the reserve is empty, the block above shows the empty text every frame and this
        // hides it again once 0.5 s have passed since the last press, so it stays up for half a
        // second after each press.
        if (bullets_totales < 2 && bullet_zero_counter > 0.5)
        {
            empty_mag.gameObject.SetActive(false);
        }


    }








    /// <summary>
    /// Sets fire_sg and autofire; autofire is what blocks later shots until the button is released.
    /// </summary>
    void shoot_parameters()
    {
        m1.SetBool("fire_sg", true);
        m1.SetBool("autofire", true);
    }

    void shoot_effects()
    {
        // Arms the reload watcher in Update and restarts the recharge window.
        dryfire_conter = 0.12f;
        sg_counter = recharge_time;

       

        // Adds the shot to stage_manager's per-wave tally.
        stage_manager.SHOTS_wave_n++;

        sg_shot_pump.Play();

        // Starts the muzzle flash timer that rechargeSG runs.
        sg_muzz_fogo_counter = 0.1f;

        shoot();

        has_shot_sbs = 0;
        

        // Hides the icon at the current count; Update reads this icon's state to decide whether
        // the next slow shot advances the count.
        bullets_msbs[msbs_disparos_counter].SetActive(false);

    }







    /// <summary>
    /// Plays the legacy Animation clip fire on target at a tenth of normal speed.
    /// </summary>
    void fire()
    {
        target.GetComponent<Animation>()["fire"].speed = 0.1f;
        target.GetComponent<Animation>().Play("fire");
    }

    /// <summary>
    /// Plays the legacy Animation clip running on target at 0.4 of normal speed.
    /// </summary>
    void run()
    {
        target.GetComponent<Animation>()["running"].speed = 0.4f;
        target.GetComponent<Animation>().Play("running");
    }


    /// <summary>
    /// Times the muzzle flash: shoot_effects sets the counter to 0.1, it grows each frame with the
    /// muzzle shown, and the call after it passes 0.2 resets it to 0 and hides the muzzle, so the
    /// flash lasts about 0.1 s.
    /// </summary>
    void rechargeSG()
	{
		// protection from overflow of the muzzle counter
		if (sg_muzz_fogo_counter> 0.2f)
		{
			sg_muzz_fogo_counter = 0f;
		}
		

		if(sg_muzz_fogo_counter>0){
            sg_muzz_fogo_counter += 1 * Time.deltaTime;
			muzzle.SetActive(true);
		}
		
		// An exact comparison works here because the counter only ever becomes 0 by assignment.
		if(sg_muzz_fogo_counter==0){
			muzzle.SetActive(false);
		}
	}

    /// <summary>
    /// Maps the hit collider's name to messages on the enemy root (poton, set by shoot). Each
    /// matched branch counts a hit in stage_manager, and SendMessage without options logs an error
    /// if nothing on poton has the named method.
    /// </summary>
    void been_hit()
    {

        if (hitObject.name == "TAIL")
        {
            poton.SendMessage("Continuar_animacion");
            poton.SendMessage("disable_target_tail");
            poton.SendMessage("slow_tail_off");
            stage_manager.HITS_wave_n++;

        }

        if (hitObject.name == "BODYREX")
        {
            Debug.Log("BODY REX SG");
            Debug.Log(poton.name);
            poton.SendMessage("Continuar_animacion");

            poton.SendMessage("Continuar");

            stage_manager.HITS_wave_n++;

        }

        if (hitObject.name == "BODYFORTRESS")
        {
            poton.SendMessage("Continuar_animacion");

            // Damage is the W2U1 level plus 1, with one more once that passes 3: level 2 gives 3,
            // level 3 gives 5.
            int damage = PlayerPrefs.GetInt("W2U1")+1;
            if (damage>3)
            {
                damage++;
            }

            poton.SendMessage("Continuar", damage);

            stage_manager.HITS_wave_n++;

        }

        if (hitObject.name == "HEAD_RAPTOR")
        {
            // Unlike HEAD, this branch also counts a headshot; damage is the W2U1 level plus 2.
            stage_manager.HITS_wave_n++;
            stage_manager.HEADSHOTS_wave_n++;

            poton.SendMessage("Continuar_animacion");

            int damage = PlayerPrefs.GetInt("W2U1") + 2 ;

            poton.SendMessage("Continuar", damage);


        }

        if (hitObject.name == "BODYSPINO")
        {
            poton.SendMessage("Continuar_animacion");

            poton.SendMessage("Continuar");

            stage_manager.HITS_wave_n++;

        }

        if (hitObject.name == "BODY")
        {
            poton.SendMessage("Continuar_animacion");

            int damage = PlayerPrefs.GetInt("W2U1") + 1;

            poton.SendMessage("Continuar", damage);

            stage_manager.HITS_wave_n++;

        }

        if (hitObject.name == "HEAD")
        {
            poton.SendMessage("Continuar_animacion");

            int damage = PlayerPrefs.GetInt("W2U1") + 2;

            poton.SendMessage("Continuar", damage);
            stage_manager.HITS_wave_n++;


        }

        if (hitObject.name == "DILO_BODY2")
        {
          

            poton.SendMessage("Continuar_animacion");

            int damage = PlayerPrefs.GetInt("W2U1") + 2;

            // This branch sends a float rather than an int: level 1 gives (1 + 2) * 1.5 = 4.5.
            poton.SendMessage("Continuar", damage*1.5f);
            stage_manager.HITS_wave_n++;


        }

        if (hitObject.name == "BABY_BODY")
        {


            poton.SendMessage("die_two");

            stage_manager.HITS_wave_n++;
        }

        if (hitObject.name == "COMP_BODY")
        {
            


            // Needs poton to have at least one child; a jumping enemy gets die_jump on that
            // child's animator, any other gets die_two.
            GameObject hijo = poton.transform.GetChild(0).gameObject;
            Animator jump_anim = hijo.GetComponent<Animator>();

            if (jump_anim.GetBool("jump"))
            {
                jump_anim.SetBool("die_jump", true);
                jump_anim.SetBool("jump", false);
            } else
            {
                poton.SendMessage("die_two");
            }

            stage_manager.HITS_wave_n++;
        }

    }

    /// <summary>
    /// Spends a round, then raycasts from the crosshair and picks effects and damage by the hit
    /// collider's name and tag; several branches return early, so their order decides which effects
    /// a hit gets.
    /// </summary>
    void shoot()
    {

        // The reserve is floored at 0, so repeated dry shots cannot push it negative.
        if(bullets_totales > 0)
        {
            bullets_totales--;
        }



        bullets_total.text = bullets_totales.ToString();


        // Range is 90 units along the crosshair's forward axis; a miss leaves only the round count
        // updated.
        if (Physics.Raycast(hit_crosshair.transform.position, hit_crosshair.transform.forward, out hit, 90))
		{    
            hitObject = hit.collider.gameObject;

            // Enemy messages and the animator are taken from the root of the hit object, not from
            // the collider itself.
            pota = hitObject.transform.root;


            // Any Respawn-tagged object hit has its own AudioSource played.
            if (hitObject.tag == "Respawn")
			{
				Ricochet = hitObject.GetComponent<AudioSource>();
				Ricochet.Play();
			   
			}

                // Reset on every hit, so the M1_impact_counter == 0 test further down always
                // passes in this method.
                M1_impact_counter = 0;



            // Moves the template objects to the hit point before they are cloned below.
            muzzle_impact.transform.position = hit.point;
            blood_impact.transform.position = hit.point;

            poton = pota.gameObject;
            // May be null when the root has no Animator; the checks below test for that.
            animator_target = poton.GetComponent<Animator>();




            // BODYREX is handled here, before any of the early returns below.
            if (hitObject.name == "BODYREX")
            {
                been_hit();

                
            }

            // REX repel impact


            if (hitObject.name == "rex_repel")
            {
                // rex_repel gets this impact on every hit and may get a second one from the random
                // block below.
                instantiatedObj = Instantiate(M1_impact_rex1, hit.point, Quaternion.FromToRotation(Vector3.forward, hit.normal));
                instantiatedObj.SetActive(true);
                Destroy(instantiatedObj, 0.3f);
            }


            if (hitObject.name == "barrel")
            {
            

                //Trigger animation
                GameObject padre = hitObject.transform.parent.gameObject;

                // The barrel collider's parent must carry an Animator; it is enabled and told to
                // explode.
                var script = padre.GetComponent<Animator>();
                script.enabled = true;

                script.SetBool("Explode", true);

               

                enemy_explo = GameObject.FindGameObjectsWithTag("Respawn");
                rex_explo = GameObject.FindGameObjectsWithTag("Enemy");


                // distance requirement multiplier
                int poder_explosivo = PlayerPrefs.GetInt("UPG_13_EXPLO");

                // Radius for Respawn-tagged enemies is 3 per UPG_13_EXPLO level plus 6: level 0
                // gives 6, level 2 gives 12.
                float distance = (poder_explosivo * 3) + 3 + 3;



                foreach (GameObject enemy in enemy_explo)
                {
                    float dis = Vector3.Distance(hitObject.transform.position, enemy.transform.position);
                    float yCoord = Mathf.Abs(hitObject.transform.position.y - enemy.transform.position.y);


                    // Enemies inside the radius and within 5 units vertically are frozen (animator
                    // speed 0, which also makes later shots at them return early) and sent
                    // die_two.
                    if (dis < distance && yCoord < 5)
                    {
                        ultimo_killed = enemy.transform.position;
                        var animator_enemy = enemy.GetComponent<Animator>();
                        animator_enemy.speed = 0;
                        enemy.SendMessage("die_two");

                        ++muertes_explo;
                    }
                }

                foreach (GameObject rexer in rex_explo)
                {
                    // Levels 2 and 3 are remapped to 4 and 6 for this pass, giving radii 2, 5, 14
                    // and 20 for levels 0 to 3; the remap only runs when at least one Enemy-tagged
                    // object exists.
                    if (poder_explosivo == 2)
                    {
                        poder_explosivo = 4;
                    }
                    if(poder_explosivo == 3)
                    {
                        poder_explosivo = 6;
                    }

                    distance = (poder_explosivo * 3) + 2;

                    float dis = Vector3.Distance(hitObject.transform.position, rexer.transform.position);
                    float yCoord = Mathf.Abs(hitObject.transform.position.y - rexer.transform.position.y);


                    // Enemy-tagged objects inside the radius and within 3 units vertically set the
                    // static rex_glow flag and get health_bar_on; they are not counted as kills.
                    if (dis < distance && yCoord < 3)
                    {
                        rex_glow.REX_PLOSION = true;

                        rexer.SendMessage("health_bar_on");
                        

                    }
                }


                //DOUBLEKILL?
                if (muertes_explo > 1)
                {
                    // Two or more kills from one barrel count as a double kill; the text appears 2
                    // units above the last enemy killed.
                    doublekill_BARREL_SG = true;

                    instantiatedObj = Instantiate(doublekill_text, ultimo_killed + new Vector3(0,2,0), Quaternion.identity);
                    instantiatedObj.SetActive(true);
                    Destroy(instantiatedObj, 2f);

                    stage_manager.DOUBLEKILL_wave_n++;
                }
    
                //-------------

                stage_manager.HITS_wave_n += muertes_explo;
                muertes_explo = 0;
                // Deactivating the barrel collider keeps later raycasts from hitting it again;
                // execution still continues to the tag checks below.
                hitObject.SetActive(false);


            }

            // BONE IMPACTS
            if (hitObject.tag == "skull")
            {
                // The effect is turned toward up plus the surface normal; the return skips all
                // enemy handling below.
                instantiatedObj = Instantiate(bone_impact_PS, hit.point, Quaternion.FromToRotation(Vector3.forward, Vector3.up + hit.normal));
                instantiatedObj.SetActive(true);
                Destroy(instantiatedObj, 2f);

                skull_shot.SetBool("skull_shot", true);

                return;
            }

            //  RUBBLE IMPACT
            if (hitObject.tag == "rock")
            {
                instantiatedObj = Instantiate(rock_impact_PS, hit.point, Quaternion.FromToRotation(Vector3.forward, Vector3.up + hit.normal));
                instantiatedObj.SetActive(true);
                Destroy(instantiatedObj, 1f);

                return;
            }

            //--- container impact zone

            //CHOOSING METAL IMPACT
            //tips random for metal

            if (hitObject.name == "container")
            {
                // Each branch draws a fresh number: 59% of hits get metal1, 40% of the rest get
                // metal2, and the remainder get the longer-lived ricochet.
                if (UnityEngine.Random.Range(0, 100) > 40)
                {
                    instantiatedObj = Instantiate(M1_impact_metal1, hit.point, Quaternion.FromToRotation(Vector3.forward, hit.normal));
                    instantiatedObj.SetActive(true);
                    Destroy(instantiatedObj, 0.3f);
                }
                else if (UnityEngine.Random.Range(0, 100) < 40)
                {
                    instantiatedObj = Instantiate(M1_impact_metal2, hit.point, Quaternion.FromToRotation(Vector3.forward, hit.normal));
                    instantiatedObj.SetActive(true);
                    Destroy(instantiatedObj, 0.3f);
                }
                else
                {
                    instantiatedObj = Instantiate(M1_impact_metal_rebote, hit.point, Quaternion.FromToRotation(Vector3.forward, hit.normal));
                    instantiatedObj.SetActive(true);
                    Destroy(instantiatedObj, 0.5f);
                }



            }

            else if (hitObject.name == "rex_repel")
            {
                // Three independent draws: 9% get rex1, then 10% of the rest get rex2, then 19% of
                // those left get the ricochet; all other hits get none.
                if (UnityEngine.Random.Range(0, 100) > 90)
                {
                    instantiatedObj = Instantiate(M1_impact_rex1, hit.point, Quaternion.FromToRotation(Vector3.forward, hit.normal));
                    instantiatedObj.SetActive(true);
                    Destroy(instantiatedObj, 0.3f);
                }
                else if (UnityEngine.Random.Range(0, 100) < 10)
                {
                    instantiatedObj = Instantiate(M1_impact_rex2, hit.point, Quaternion.FromToRotation(Vector3.forward, hit.normal));
                    instantiatedObj.SetActive(true);
                    Destroy(instantiatedObj, 0.3f);
                }
                else if (UnityEngine.Random.Range(0, 100) > 80)
                {
                    instantiatedObj = Instantiate(M1_impact_rex_rebote, hit.point, Quaternion.FromToRotation(Vector3.forward, hit.normal));
                    instantiatedObj.SetActive(true);
                    Destroy(instantiatedObj, 0.5f);
                }



            }




            //-- terrain sand impact
            if (hitObject.tag == "terrain")
            {
                // Sand reuses the muzzle_impact template, and each clone lives for its particle
                // system's duration.
                instantiatedObj = Instantiate(muzzle_impact, hit.point, Quaternion.FromToRotation(Vector3.forward, Vector3.up + hit.normal));
                instantiatedObj.SetActive(true);
                Destroy(instantiatedObj, SG_impact_PS.main.duration);
                return;
            }
            // FOR COMPSOGNATUS JUMP
            if (hitObject.tag == "oasis")
            {
                instantiatedObj = Instantiate(oasis_shot, hit.point, Quaternion.identity);
                instantiatedObj.SetActive(true);
                Destroy(instantiatedObj, 2f);
                return;
            }





            // FOR ENEMY WITH ANIMATOR, ADD TARGET TO ENEMY AND HITBOX

            if (animator_target != null && animator_target.speed == 0f)
            {
                // An animator speed of 0 marks an enemy already hit or frozen by a barrel, so
                // further shots stop here until something restores the speed.
                return;

            }




                // Only Target-tagged colliders on a root with an Animator get blood and damage.
                if (animator_target != null && hitObject.tag == "Target" && M1_impact_counter == 0)
            {

                
                // Trike heads get their own effect below instead of blood.
                if (hitObject.name != "HEAD_TRIKE")
                {
                    if (hitObject.name == "BODYSPINO")
                    {
                        instantiatedObj = Instantiate(spino_blood, hit.point, Quaternion.FromToRotation(Vector3.forward, Vector3.up + hit.normal));
                        instantiatedObj.SetActive(true);
                        Destroy(instantiatedObj, 0.6f);

                    }

                    else
                    {
                    instantiatedObj = Instantiate(blood_impact, hit.point, Quaternion.FromToRotation(Vector3.forward, Vector3.up + hit.normal));
                    instantiatedObj.SetActive(true);
                    Destroy(instantiatedObj, blood_impact_PS.main.duration);
                    }



                }

                Debug.Log("animator_target.speed = 0f;");
                // Freezing the animator pauses the enemy and marks it as hit for the early return
                // above.
                animator_target.speed = 0f;




                    if (animator_target.enabled && hitObject.name == "HEAD")
                {

                    // The headshot text is placed 2 units above the head collider and removed
                    // after 2 s.
                    instantiatedObj = Instantiate(headshot_text, hitObject.transform.position + new Vector3(0, 2, 0), Quaternion.identity);
                    instantiatedObj.SetActive(true);
                    Destroy(instantiatedObj, 2f);

                }

                if (animator_target.enabled && hitObject.name == "HEAD_RAPTOR")
                {
                    instantiatedObj = Instantiate(headshot_text, hitObject.transform.position + new Vector3(0, 0.5f, 0), Quaternion.identity);
                    instantiatedObj.SetActive(true);
                    Destroy(instantiatedObj, 2f);

                }

                if (animator_target.enabled && hitObject.name == "HEAD_TRIKE")
                {
                    // Restoring speed 1 lets the trike head take further hits on later shots.
                    animator_target.speed = 1;

                    instantiatedObj = Instantiate(headtrike, hit.point, Quaternion.FromToRotation(Vector3.forward, Vector3.up + (hit.normal) / 1));
                    instantiatedObj.SetActive(true);

                    Destroy(instantiatedObj, headtrike_impact_PS.main.duration);


                }

               
                // handles the animation on the enemy
                if (animator_target.enabled)
                {
                    // Damage and death messages are sent only while the enemy's animator is
                    // enabled.
                    been_hit();
                }

            }




        }





    }
}
