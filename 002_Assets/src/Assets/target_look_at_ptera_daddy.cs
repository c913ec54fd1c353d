/*
 * Runs a one-shot contact kill and a timed target marker. Each LateUpdate measures the distance
 * between lookat and target. The first time that distance drops under kill_player_distance, blood
 * spawns and the enemy's base animator freezes. The stage manager is told only if neither death
 * flag was set yet. After APPEAR_TIME seconds, the target is shown, the base collider is disabled
 * and a sound plays once. From then on, Appear places, orients, shrinks and fades this sprite
 * every frame.
 */
using UnityEngine;

public class target_look_at_ptera_daddy : MonoBehaviour
{
    public float APPEAR_TIME = 20f;

    private float time_appear_counter;

    public float kill_player_distance = 5f;

    private Transform kill_enemy_by_contact;

    public Animator kill_by_contact_base_anim;
    public Animator kill_by_contact_anim;

    public GameObject blood;
    public GameObject blood_corners;

    public GameObject lookat;
    public Transform target;
    private float scaler;
    private float start_counter;

    private bool appear;
    private bool collide_on;

    SpriteRenderer spriteRenderer;

    public AudioClip target_set;
    private AudioSource target_appear;

    private bool launch_sound = true;

    private Vector3 direction;
    private float distance;

    public float target_final_size = 0.3f;

    public float target_distance_to_camera = 10;

    private Color A = Color.white;

    private GameObject instantiate_blood;

    private float visibility_counter;

    public GameObject stagemanager;

    // Start is called before the first frame update
    void Start()
    {
        // Alpha starts at 0 so the sprite fades in from invisible once Appear runs.
        A.a = 0;
        spriteRenderer = GetComponent<SpriteRenderer>();

        target_appear = GetComponent<AudioSource>();



    }

    /// <summary>
    /// Both branches below clear this flag, so the contact kill happens only once.
    /// </summary>
    bool yamuerto = true;

    // Update is called once per frame
    void LateUpdate()
    {
        time_appear_counter += Time.deltaTime;

        direction = lookat.transform.position - target.transform.position;
        distance = direction.magnitude;

        if (yamuerto && distance < kill_player_distance)
        {
            // If neither flag is set, this kill starts the die animation and notifies the stage
            // manager. Otherwise only blood shows, and the player-hit flag is raised while lives
            // remain.
            if (kill_by_contact_anim.GetBool("die") == false && kill_by_contact_anim.GetBool("die_two") == false)
            {

                yamuerto = false;
                InstantiateBlood();
                blood_corners.SetActive(true);
                kill_by_contact_anim.SetBool("die", true);
                kill_by_contact_base_anim.speed = 0;
                kill_by_contact_base_anim.SendMessage("die");
                stagemanager.SendMessage("hostiazo_ptero");
            }
            else
            {
                yamuerto = false;
                InstantiateBlood();
                blood_corners.SetActive(true);

                kill_by_contact_base_anim.speed = 0;
                if (stage_manager.lives_n > 0)
                {
                    blood_corner_on.player_been_hit = true;
                }
            }

        }

        if (time_appear_counter > APPEAR_TIME)
        {
            appear = true;
            collide_on = true;

            // collide_on is set true just above, so this block runs on every frame after
            // APPEAR_TIME, not just once.
            if (collide_on)
            {
                kill_by_contact_base_anim.GetComponent<Collider>().enabled = false;
                target.gameObject.SetActive(true);
                collide_on = false;
            }

            if (launch_sound)
            {
                target_appear.Play();

            }
            launch_sound = false;
        }

        if (appear)
        {
            Appear();

        }
    }

    void InstantiateBlood()
    {
        instantiate_blood = Instantiate(blood,
                                            blood.transform.position,
                        blood.transform.rotation);

        instantiate_blood.SetActive(true);
        instantiate_blood.transform.parent = lookat.transform;
        Destroy(instantiate_blood, 0.4f);
    }

    void Appear()
    {
        visibility_counter += Time.deltaTime;

        if (visibility_counter > 3f)
        {
            A.a -= Time.deltaTime * 5;
        }



        // Starts at the target and moves toward lookat by at most target_distance_to_camera (10 by
        // default). If lookat is closer than that, the sprite lands on it.
        transform.position = Vector3.MoveTowards(target.transform.position, lookat.transform.position, target_distance_to_camera);

        // Faces along lookat's forward axis with lookat's up vector, so the sprite takes lookat's
        // facing.
        transform.LookAt(transform.position + lookat.transform.rotation * Vector3.forward,
    lookat.transform.rotation * Vector3.up);
        // scaler is updated after the subtraction, so the first shrink uses 0 and each later one
        // uses the previous frame's deltaTime × 3. At 60 fps that is about 0.05 per frame, taking
        // a scale of 1 down to 0.3 in about 14 frames.
        if (transform.localScale.x > target_final_size)
        {
            transform.localScale -= new Vector3(scaler, scaler, scaler);
            scaler = Time.deltaTime * 3;
        }

        start_counter += Time.deltaTime;
        // start_counter and visibility_counter both start when Appear first runs. At 60 fps, alpha
        // climbs about 2.25 over 0.45 s. From 2 s it drops 1 per second (about 1.25 at 3 s). Once
        // the 3 s fade above adds in, it drops 6 per second and reaches 0 near 3.2 s.
        if (start_counter < 0.45f)
        {
            A.a += Time.deltaTime * 5;
        }


        if (start_counter > 2f)
        {
            A.a -= Time.deltaTime * 1;
        }

        spriteRenderer.color = A;

    }

}
