/*
 * Runs a single-shot, pump-style gun for the player. Start reads upgrade levels from PlayerPrefs
 * to set the ammo count, shot sound, animator controller and cooldown. Update polls touch and
 * gamepad fire input each frame and fires once per press, if the cooldown has run out and ammo
 * remains. shoot casts a ray from hit_crosshair, spawns impact effects chosen by the hit object's
 * tag or name, and passes enemy hits to been_hit, which sends a message and damage value to the
 * hit object's root. Shots, hits, headshots and double kills are added to static counters on
 * stage_manager.
 */
using UnityEngine;
using TouchControlsKit;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class Weapon_CORTA : MonoBehaviour
{

public static bool shot = false;
	private Transform pota;
    /// <summary>
    /// Counts the enemies one barrel blast reaches in shoot; it is added to the hit tally and reset
    /// to 0 before shoot moves on.
    /// </summary>
    private int muertes_explo;
    /// <summary>
    /// Position of the last enemy the barrel blast reached, used to place the double-kill text.
    /// </summary>
    private Vector3 ultimo_killed;
    public GameObject doublekill_text;
    private GameObject[] enemy_explo;
    private GameObject[] rex_explo;

  /// <summary>
  /// Root object of the last ray hit; shoot sets it before calling been_hit, which sends every
  /// message to it.
  /// </summary>
  GameObject poton;

    // Use this for initialization
    void Start()
    {
        LANGUAGE = PlayerPrefs.GetInt("LANGUAGE");
        // LANGUAGE indexes a two-entry array, so a stored value other than 0 or 1 throws here.
        empty_mag.text = empty_texto[LANGUAGE];
        Panel_mag.SetActive(true);

        // Ammo upgrade level: 0, 1, 2 or 3 gives 50, 70, 100 or 200 shells. Any other value leaves
        // bullets_totales at 0, so the gun starts dry.
        int upgrade_sg =PlayerPrefs.GetInt("W1U2");

        if(upgrade_sg == 0)
        {
            bullets_totales = 50;
        }
        if(upgrade_sg == 1)
        {
            bullets_totales = 70;
        }
        if(upgrade_sg == 2)
        {
            bullets_totales = 100;
        }
        if(upgrade_sg == 3)
        {
            bullets_totales = 200;
        }
        bullets_total.text = bullets_totales.ToString();

         spas_upgrade = PlayerPrefs.GetInt("W1U3");
         // Upgrades 0, 1 and 3 use the clip at their own index, while upgrade 2 also plays clip 3,
         // so spas_sfx needs at least four entries.
         int spas_sfx_selection = spas_upgrade;
         if(spas_sfx_selection == 2)
         {
             spas_sfx_selection = 3;
         }
         sg_shot_pump.clip = spas_sfx[spas_sfx_selection];

         // Each fire-rate upgrade pairs an animator controller loaded from Resources with a
         // cooldown in seconds. A value outside 0 to 3 keeps the default 1.2 and the controller
         // already assigned.
         if(spas_upgrade == 0)
         {
         m1.runtimeAnimatorController = Resources.Load("SG_0_slow") as RuntimeAnimatorController;
         recharge_time = 1.8f;
        }
         if(spas_upgrade == 1)
         {
         m1.runtimeAnimatorController = Resources.Load("SG_1_normal") as RuntimeAnimatorController;
         recharge_time = 1.2f;
         }
        if(spas_upgrade == 2)
        {
         m1.runtimeAnimatorController = Resources.Load("SG_2_fast") as RuntimeAnimatorController;
         recharge_time = 1.0f;
         }
         if(spas_upgrade == 3)
         {
         m1.runtimeAnimatorController = Resources.Load("solo SG FAST") as RuntimeAnimatorController;
         recharge_time = 0.8f;
    }
        

        // The particle systems are cached so impact clones can be destroyed after their effect's
        // duration.
        SG_impact_PS = muzzle_impact.GetComponent<ParticleSystem>();
        blood_impact_PS = blood_impact.GetComponent<ParticleSystem>();
        headtrike_impact_PS = headtrike.GetComponent<ParticleSystem>();
        fire_joy = PlayerPrefs.GetString("GAMEPAD_fire");
        shot_counter = 0f;

        string PlayerPrefs_var = PlayerPrefs.GetString("KEY_fire");
        PlayerPrefs_var = "X";
        keycodeResult = (KeyCode)System.Enum.Parse(typeof(KeyCode), PlayerPrefs_var);
    }

    // Update is called once per frame
    void Update()
    {

        // rechargeSG runs before the fire logic, so muzzle timers started this frame first advance
        // on the next frame.
        rechargeSG();
        shot_counter -= Time.deltaTime;
        sg_counter -= Time.deltaTime;



        // Re-evaluated every frame, so dry fire ends as soon as bullets_totales is above 0.
        if (bullets_totales <= 0)
        {
            dryfire = true;

        }
        else
        {
            dryfire = false;

        }
        // After the dry-fire click sets dryfire_conter to 0.12, it grows by frame time until it
        // passes 1. It then hides the empty text and resets to 0, so the click repeats at most
        // about every 0.88 s.
        if (dryfire_conter > 0.1f)
        {
            dryfire_conter += Time.deltaTime;
            if (dryfire_conter > 1)
            {
                empty_mag.gameObject.SetActive(false);
                dryfire_conter = 0;

            }

        }
        // Touch button press or gamepad axis J1_B2 above 0.1 both count as holding the trigger.
        if (TCKInput.GetAction("fireBtn", EActionEvent.Press) || Input.GetAxis("J1_B2") > 0.1f)
        {
            fire_touch = true;

        }
        else
        {
            fire_touch = false;

        }



        if (fire_touch)
        {
            // While the animator's down bool is set, the frame ends here with all fire state left
            // unchanged.
            if (m1.GetBool("down"))
            {
                return;
            }
            has_shot_sbs = 1;
            Trigger_press = m1.GetBool("autofire");
            // shot_counter is reset to recharge_time while the trigger is up and counts down while
            // it is held. After about 0.7 s of holding (with 1.2 s that is below 0.5), autofire is
            // forced on, which blocks further shots until the trigger is released.
            if (shot_counter < recharge_time - 0.7f)
            {
                m1.SetBool("autofire", true);
                Trigger_press = m1.GetBool("autofire");
                m1.SetBool("fire_sg", false);
                muzzle.SetActive(false);
                has_shot_sbs = 0;

            }
            
            // A shot needs autofire off (the trigger was released since the last shot) and
            // sg_counter under 0.1. With recharge_time 1.8, shots are therefore at least about 1.7
            // s apart.
            if (!Trigger_press && sg_counter < 0.1f)
            {
                if (dryfire)
                {
                    empty_mag.gameObject.SetActive(true);
                    // Only starts the click when no dry-fire timer is running.
                    if (dryfire_conter <= 0)
                    {
                        gameObject.GetComponent<AudioSource>().clip = dry_fire;
                        gameObject.GetComponent<AudioSource>().volume = 1f;
                        gameObject.GetComponent<AudioSource>().Play();
                        dryfire_conter = 0.12f;

                    }
                }
                else
                {
                    empty_mag.gameObject.SetActive(false);
                    // Starts the cooldown that the check above tests.
                    sg_counter = recharge_time;
                    m1.SetBool("fire_sg", true);
                    m1.SetBool("autofire", true);
                    stage_manager.SHOTS_wave_n++;
                    sg_shot_pump.Play();
                    // The smoke and flash timers are only started from 0, so a shot during a
                    // running timer does not restart it.
                    if (sg_muzz_counter == 0)
                    {
                        sg_muzz_counter = 0.1f;
                    }
                   
                    if (sg_muzz_fogo_counter == 0)
                    {
                        sg_muzz_fogo_counter = 0.1f;
                    }
                    shoot();
                    has_shot_sbs = 0;
                    // Ammo is spent after shoot runs, and the HUD count is refreshed to match.
                    bullets_totales --;
                    bullets_total.text = bullets_totales.ToString();
                }
            }
        }
        else
        {
            // Releasing the trigger clears the fire bools and autofire, which lets the next press
            // fire. It also resets the hold timer to recharge_time.
            has_shot_sbs = 0;
            m1.SetBool("fire_sg", false);
            m1.SetBool("firem1", false);
            if (shot_counter < 2f)
            {
                muzzle.SetActive(false);

            }
            m1.SetBool("autofire", false);
            shot_counter = recharge_time;

        }

       

    }
    /// <summary>
    /// Plays the legacy Animation clip on target at a slowed speed.
    /// </summary>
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
    /// Drives the muzzle effects from two timers that a shot starts at 0.1. sg_muzz_counter keeps
    /// the smoke and second muzzle shown until it passes 1, and sg_muzz_fogo_counter keeps the
    /// flash shown until it passes 0.3. A timer that passes its limit is set to 0 here, and the
    /// object is hidden on the next call.
    /// </summary>
    void rechargeSG()
    {
        
		// The zero check comes first, so a timer reset below is still shown for this frame.
		if(sg_muzz_counter == 0){
			muzzle_smoke.SetActive(false);
            muzzle2.SetActive(false);
		}
		if(sg_muzz_counter > 1)
		{
            sg_muzz_counter = 0f;
        }
		if(sg_muzz_counter >0f)
		{
            sg_muzz_counter += Time.deltaTime;
            muzzle_smoke.SetActive(true);
            muzzle2.SetActive(true);
        }
        if (sg_muzz_fogo_counter == 0)
        {
            muzzle.SetActive(false);
        }
        if (sg_muzz_fogo_counter > 0.3)
        {
            sg_muzz_fogo_counter = 0;
        }
        if (sg_muzz_fogo_counter > 0f)
        {
            sg_muzz_fogo_counter += Time.deltaTime;
            muzzle.SetActive(true);
        }
    }

    /// <summary>
    /// Chooses, by the hit collider's name, which messages to send to poton and how much damage to
    /// pass with Continuar. Each matched name adds one to HITS_wave_n. HEAD and HEAD_RAPTOR also
    /// add a headshot. Damage grows with the W1U1 upgrade level.
    /// </summary>
    void been_hit()
    {
        // Cleared on entry so a Dilophosaurus flag from an earlier shot cannot carry over.
        dilopho_hit = false;
        if (hitObject.name == "BODYREX")
            {
                Debug.Log("BODY REX SG");
                Debug.Log(poton.name);
                poton.SendMessage("Continuar_animacion");
                poton.SendMessage("Continuar");
            stage_manager.HITS_wave_n++;
        }
            if (hitObject.name == "TAIL")
            {
                poton.SendMessage("Continuar_animacion");
                poton.SendMessage("disable_target_tail");
                poton.SendMessage("slow_tail_off");
            stage_manager.HITS_wave_n++;
        }
            if (hitObject.name == "DILO_BODY")
            {
                poton.SendMessage("hit_fall");
            stage_manager.HITS_wave_n++;

        }
            if (hitObject.name == "BODYFORTRESS")
            {
                poton.SendMessage("Continuar_animacion");
                // Fortress damage is W1U1 + 1, raised to 4 when that sum is 3 and to 6 when it is
                // 4 or more. For example, W1U1 = 2 gives 3, then 4. The >= 4 test runs first, so a
                // value raised to 4 is not raised again.
                int damag = PlayerPrefs.GetInt("W1U1") + 1;
                if (damag >= 4)
                {
                    damag = 6;
                }
                if (damag == 3)
                {
                    damag = 4;
                }
                poton.SendMessage("Continuar", damag);
            stage_manager.HITS_wave_n++;
        }
            if (hitObject.name == "HEAD_RAPTOR")
            {
            stage_manager.HITS_wave_n++;
            stage_manager.HEADSHOTS_wave_n++;
            poton.SendMessage("Continuar_animacion");
                // Head hits pass W1U1 + 2, one more than a BODY hit.
                int damag = PlayerPrefs.GetInt("W1U1") + 2;
                poton.SendMessage("Continuar", damag);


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
                int damag = PlayerPrefs.GetInt("W1U1") + 1;
                poton.SendMessage("Continuar", damag);
            stage_manager.HITS_wave_n++;
        }
            if (hitObject.name == "DILO_BODY2")
            {
                poton.SendMessage("Continuar_animacion");
                // This body type takes W1U1 + 3, the largest plain offset in this method.
                int damag = PlayerPrefs.GetInt("W1U1") + 3;
                poton.SendMessage("Continuar", damag);
            stage_manager.HITS_wave_n++;
        }
            // These bodies get die_two directly with no damage value.
            if (hitObject.name == "BABY_BODY" || hitObject.name == "COMP_BODY")
            {

                poton.SendMessage("die_two");
            stage_manager.HITS_wave_n++;
        }
            if (hitObject.name == "HEAD")
            {
                poton.SendMessage("Continuar_animacion");
                int damag = PlayerPrefs.GetInt("W1U1") + 2;
                poton.SendMessage("Continuar", damag);

            stage_manager.HEADSHOTS_wave_n++;
            stage_manager.HITS_wave_n++;
        }

    }

    /// <summary>
    /// Casts one ray from the crosshair along its forward axis. Nothing happens on a miss. On a hit
    /// it plays effects by tag and name, and for Target objects it sets the root Animator's speed
    /// to 0 and calls been_hit. A root whose Animator speed is already 0 returns early after the
    /// generic impact, so the Target branch does not run for it again.
    /// </summary>
    void shoot()
    {

        if (Physics.Raycast(hit_crosshair.transform.position, hit_crosshair.transform.forward, out hit))
        {
                hitObject = hit.collider.gameObject;
                // Enemy scripts and Animators are looked up on the root, not on the collider that
                // was hit.
                pota = hitObject.transform.root;
            Debug.Log(hitObject.name);
            if (hitObject.tag == "Respawn")
            {
                Ricochet = hitObject.GetComponent<AudioSource>();
                Ricochet.Play();
            }
            if (hitObject.name == "rex_repel")
            {

                instantiatedObj = Instantiate(M1_impact_rex1, hit.point, Quaternion.FromToRotation(Vector3.forward, hit.normal));
                instantiatedObj.SetActive(true);
                Destroy(instantiatedObj, 0.3f);

            }
            // A barrel shot starts the parent's Explode animation, then checks every
            // Respawn-tagged and Enemy-tagged object in the scene by distance from the barrel.
            if (hitObject.name == "barrel")
            {
                GameObject parent = hitObject.transform.parent.gameObject;
                Animator anim = parent.GetComponent<Animator>();
                anim.enabled = true;
                anim.SetBool("Explode", true);

                enemy_explo = GameObject.FindGameObjectsWithTag("Respawn");
                rex_explo = GameObject.FindGameObjectsWithTag("Enemy");
                int explo = PlayerPrefs.GetInt("UPG_13_EXPLO");
                // Blast radius for Respawn-tagged enemies is UPG_13_EXPLO * 3 + 6. Level 0 gives 6
                // and level 2 gives 12.
                float distan = explo * 3f + 6f;
                foreach (GameObject en_ex in enemy_explo)
                {

                    float distancia_bar_ex = Vector3.Distance(hitObject.transform.position, en_ex.transform.position);
                    float distancia_heigh_ex = Mathf.Abs(hitObject.transform.position.y - en_ex.transform.position.y);
                    // Enemies must also be within 5 units in height, so targets on another level
                    // are skipped.
                    if (distancia_bar_ex < distan && distancia_heigh_ex < 5)
                    {
                        ultimo_killed= en_ex.transform.position;
                        Animator enemy_ex_anim = en_ex.GetComponent<Animator>();
                        // The enemy's Animator speed is set to 0 before die_two. Later shots at
                        // that root then take the early return.
                        enemy_ex_anim.speed = 0;
                        en_ex.SendMessage("die_two");

                        muertes_explo += 1;
                    }
                }
                foreach (GameObject rex_ex in rex_explo)
                {
                    // For Enemy-tagged targets, level 2 counts as 4 and level 3 as 6, with radius
                    // explo * 3 + 2. Level 2 gives 14 and level 3 gives 20. The remapped value no
                    // longer matches 2 or 3, so it stays fixed for the rest of the loop.
                    if (explo == 2)
                    {
                        explo = 4;
                    }
                    if (explo == 3)
                    {
                        explo = 6;
                    }
                    distan = explo * 3f + 2f;
                    float distancia_bar_ex = Vector3.Distance(hitObject.transform.position, rex_ex.transform.position);
                    float distancia_heigh_ex = Mathf.Abs(hitObject.transform.position.y - rex_ex.transform.position.y);
                    if (distancia_bar_ex < distan && distancia_heigh_ex < 3)
                    {
                        rex_glow.REX_PLOSION = true;
                        rex_ex.SendMessage("health_bar_on");
                    }
                }
                // Two or more kills from one barrel show the double-kill text 2 units above the
                // last victim for 2 s.
                if(muertes_explo > 1)
                    {
                    doublekill_BARREL_SG = true;
                    instantiatedObj = Instantiate(doublekill_text, ultimo_killed + new Vector3(0f, 2f, 0f), Quaternion.identity);
                    instantiatedObj.SetActive(true);
                    Destroy(instantiatedObj, 2f);
                    stage_manager.DOUBLEKILL_wave_n++;
                    }
                stage_manager.HITS_wave_n += muertes_explo;
                muertes_explo = 0;
                // The barrel collider object is deactivated, so a later ray does not hit it again.
                hitObject.SetActive(false);

            }

            //------------INSTANCIA DE BALAZO-------
            muzzle_impact.transform.position = hit.point;
                // The generic impact spawns for every hit, before any tag filtering. It faces up
                // plus the surface normal.
                instantiatedObj = Instantiate(muzzle_impact, hit.point, Quaternion.FromToRotation(Vector3.forward, Vector3.up + hit.normal / 1));
                instantiatedObj.SetActive(true);
                Destroy(instantiatedObj, SG_impact_PS.main.duration);

            //--------------FIN INSTANCIA BALAZO
            poton = pota.gameObject;
            animator_target = poton.GetComponent<Animator>();
            // BODYREX is handled before the frozen-speed check, so it reaches been_hit even when
            // its Animator speed is 0.
            if (hitObject.name == "BODYREX")
            {
                been_hit();
            }
            if (animator_target != null)
            {
                if (animator_target.speed == 0)
                {
                    return;
                }


            }

            if (hitObject.name == "container"){

                    instantiatedObj = Instantiate(jeep_impact, hit.point, Quaternion.FromToRotation(Vector3.forward, Vector3.up + hit.normal / 1));
                    instantiatedObj.SetActive(true);
                    Destroy(instantiatedObj, 0.7f);

                }
            // Skull and rock hits spawn their own effect and end the shot, so Target handling
            // never runs for them.
            if(hitObject.tag == "skull")
            {
                instantiatedObj = Instantiate(bone_impact_PS, hit.point, Quaternion.FromToRotation(Vector3.forward, Vector3.up + hit.normal));
                instantiatedObj.SetActive(true);
                Destroy(instantiatedObj, 2);
                skull_shot.SetBool("skull_shot", true);
                return;
            }

            if (hitObject.tag == "rock")
            {
                
                    instantiatedObj = Instantiate(stone_impact, hit.point, Quaternion.FromToRotation(Vector3.forward, Vector3.up + hit.normal / 1));
                    instantiatedObj.SetActive(true);
                    Destroy(instantiatedObj, 0.5f);
                    return;


            }


            if (animator_target != null)
            {
                // A Target hit sets its root Animator's speed to 0. Later shots use that value to
                // skip the target.
                if (hitObject.tag == "Target")
                {

                        {
                        Debug.Log("PTERA SPEED");
                        //------INSTANCIA DE SANGRE SOBRE TARGET ---------

                        animator_target.speed = 0f;

                        // DILO_BODY2 selects the Dilophosaurus blood effect for this one shot. The
                        // flag is cleared right after use.
                        if (animator_target.enabled == true && hitObject.name == "DILO_BODY2")
                        {
                            dilopho_hit = true;

                        }

                            if (dilopho_hit == true)
                            {
                                instantiatedObj = Instantiate(blood_impact_dilo, hit.point, Quaternion.FromToRotation(Vector3.forward, Vector3.up));
                                instantiatedObj.SetActive(true);
                                Destroy(instantiatedObj, 1.5f);
                                dilopho_hit = false;
                                
                            }
                            else
                            {
                                instantiatedObj = Instantiate(blood_impact, hit.point, Quaternion.FromToRotation(Vector3.forward, Vector3.up));
                                instantiatedObj.SetActive(true);
                                Destroy(instantiatedObj, 1.5f);
                            }
                            
                                    // Headshot text appears 0.5 units above the head collider for
                                    // 2 s.
                                    if (animator_target.enabled == true && hitObject.name == "HEAD")
                                    {
                                        instantiatedObj = Instantiate(headshot_text, hitObject.transform.position + new Vector3(0f, 0.5f, 0f), Quaternion.identity);
                                        instantiatedObj.SetActive(true);
                                        Destroy(instantiatedObj, 2f);
                                    }

                            if (animator_target.enabled == true && hitObject.name == "HEAD_RAPTOR")
                            {
                                instantiatedObj = Instantiate(headshot_text, hitObject.transform.position + new Vector3(0f, 0.5f, 0f), Quaternion.identity);
                                instantiatedObj.SetActive(true);
                                Destroy(instantiatedObj, 2f);
                            }

                        //-----FIN INSTANCIA DE SANGRE SOBRE TARGET ---------




                        //------INSTANCIA DE ESQUIRLAS SOBRE TIERRA ---------

                        if (hitObject.tag == "terrain")
                        {

                            instantiatedObj = Instantiate(muzzle_impact, hit.point, Quaternion.FromToRotation(Vector3.forward, Vector3.up + hit.normal));
                            instantiatedObj.SetActive(true);
                            Destroy(instantiatedObj, SG_impact_PS.main.duration);
                            return;

                        }

                        if (hitObject.tag == "oasis")
                        {

                            instantiatedObj = Instantiate(oasis_shot, hit.point, Quaternion.identity);
                            instantiatedObj.SetActive(true);
                            Destroy(instantiatedObj, 2f);
                            return;

                        }

                        //-----FIN INSTANCIA DE ESQUIRLAS SOBRE TIERRA ------

                        //-----INSTANCIA SOBRE CABEZA DE TRIKE --------
                        
                            if (animator_target.enabled == true && hitObject.name == "HEAD_TRIKE")
                            {

                                // Trike head hits put the Animator speed back to 1, so the Trike
                                // is not frozen like other targets.
                                animator_target.speed = 1;

                                instantiatedObj = Instantiate(headtrike, hit.point, Quaternion.FromToRotation(Vector3.forward, Vector3.up + hit.normal / 1));
                                instantiatedObj.SetActive(true);
                                Destroy(instantiatedObj, headtrike_impact_PS.main.duration);

                            }

                        //--- FIN INSTANCIA SOBRE CABEZA DE TRIKE --------

                        //--- INSTANCIA SANGRE SPINOSAURIO --------

                        if (hitObject.name == "BODYSPINO")
                        {

                            instantiatedObj = Instantiate(spino_blood, hit.point, Quaternion.FromToRotation(Vector3.forward, Vector3.up + hit.normal));
                            instantiatedObj.SetActive(true);
                            Destroy(instantiatedObj, 0.6f);

                        }

                        //---FIN INSTANCIA SANGRE SPINOSAURIO --------

                            if (animator_target.enabled == true)
                            {
                                // been_hit runs only while the root's Animator component is
                                // enabled.
                                been_hit();
						
						    }
						}
                }
            }
				
              
                
         }
        
		

}

    /// <summary>
    /// True during a frame when either fire input is held. Update recomputes it each frame.
    /// </summary>
    private bool fire_touch;
    public Animator dummycam;
    GameObject current_wave;
   
  public AudioSource sg_shot_pump;
    RaycastHit hit;
    public GameObject hit_crosshair;
    GameObject hitObject;
    public GameObject target;
    public Animator m1;
    public GameObject muzzle;
    public GameObject muzzle2;
    public GameObject muzzle_smoke;
    public GameObject muzzle_impact;
    public GameObject jeep_impact;
    public GameObject stone_impact;
    public GameObject M1_impact_rex1;
    public GameObject blood_impact;
    public GameObject blood_impact_dilo;

    GameObject instantiatedObj;
    ParticleSystem SG_impact_PS;
    ParticleSystem blood_impact_PS;
    float sg_muzz_counter;
    float sg_muzz_fogo_counter;
    public int gun_type;
    /// <summary>
    /// Static flag that is 1 while a press is being handled and is cleared to 0 after a shot, a
    /// forced autofire or a release.
    /// </summary>
    public static int has_shot_sbs;
    private bool Trigger_press;
    /// <summary>
    /// Time the trigger has been held, counted down from recharge_time. It decides when a hold
    /// turns on autofire.
    /// </summary>
    float shot_counter;
    string fire_joy;
	/// <summary>
	/// Cooldown that a shot sets to recharge_time. The next shot needs it to fall below 0.1.
	/// </summary>
	float sg_counter;
	public AudioClip headshot;
	public AudioClip rebote;
    public AudioClip dry_fire;
    bool dryfire;
    /// <summary>
    /// Dry-fire timer: 0 means idle. Values from 0.12 up to 1 mean a click was just played.
    /// </summary>
    float dryfire_conter;
    public GameObject headshot_text;
    Animator animator_target;
    AudioSource Ricochet;
    KeyCode keycodeResult;
    bool dilopho_hit= false;
    private int spas_upgrade;
    public AudioClip[] spas_sfx;

    public Text empty_mag;
    int LANGUAGE;
    /// <summary>
    /// Indexed by the LANGUAGE preference.
    /// </summary>
    string[] empty_texto = new string[] { "EMPTY", "VACÍO" };
    
    private int bullets_totales;
    public Text bullets_total;

    public GameObject Panel_mag;


    /// <summary>
    /// Default cooldown, replaced in Start for upgrade levels 0 to 3.
    /// </summary>
    float recharge_time = 1.2f;
    public GameObject headtrike;
    ParticleSystem headtrike_impact_PS;
    public GameObject oasis_shot;

    public Animator skull_shot;
    public GameObject bone_impact_PS;


    public GameObject spino_blood;
    /// <summary>
    /// Static flag set once a barrel shot from this gun gets two or more kills. Nothing in this
    /// class clears it.
    /// </summary>
    public static bool doublekill_BARREL_SG;

}
