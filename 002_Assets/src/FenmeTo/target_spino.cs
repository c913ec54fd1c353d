/*
 * Follows a target as it nears lookat. Within shoot_distance it disables the collider on the base
 * animator's object and starts a marker that fades in, sizes itself by distance and fades out.
 * Within kill_player_distance it plays a one-time kill on the animators, spawns blood, and may
 * flag the player as hit.
 */
using UnityEngine;

public class target_spino : MonoBehaviour
{
    Transform kill_enemy_by_contact;
    public Animator kill_by_contact_base_anim;
    public Animator kill_by_contact_anim;
    public GameObject blood;
    public GameObject blood_corners;
    public GameObject lookat;
    public Transform target;
    float scaler;
    public float shoot_distance = 40;
    public float kill_player_distance = 5;
    bool launch_sound = true;
    public float target_final_size = 0.3f;
    public float target_distance_to_camera = 10;
    Color A = Color.white;
    float start_counter;
    bool appear;
    bool collide_on;
    public AudioClip target_set;
    Vector3 direction;
    float distance;
    GameObject instantiate_blood;
    bool yamuerto = true;
    float corrige_distancia = 1;
    float visibility_counter;

    float ajuste_distancia;
    // Use this for initialization
    void Start()
    {
        A.a = 0f;
    }

    // Update is called once per frame
    void LateUpdate()
    {
        direction = (lookat.transform.position - target.transform.position);
        distance = direction.magnitude;
        // yamuerto starts true and is cleared by either branch, so the kill runs at most once per
        // instance.
        if (yamuerto)
        {
            if (distance < kill_player_distance)
            {
                // If none of die, die_two or jump is set, it plays die, freezes the base animator
                // and sends it die. Otherwise it only sets die_jump and freezes it.
                if ((!kill_by_contact_anim.GetBool("die")) && (!kill_by_contact_anim.GetBool("die_two")) && (!kill_by_contact_anim.GetBool("jump")))
                {
                   
                    kill_by_contact_anim.SetBool("die_two", false);
                    yamuerto = false;
                    InstantiateBlood();
                    this.blood_corners.SetActive(true);
                    kill_by_contact_anim.SetBool("die", true);
                    kill_by_contact_base_anim.speed = 0;
                    kill_by_contact_base_anim.SendMessage("die");

                    // The hit flag is set only while stage_manager.lives_n is above zero.
                    if (stage_manager.lives_n > 0)
                    {
                        blood_corner_on.player_been_hit = true;
                    }
                }
                else
                {
                    kill_by_contact_anim.SetBool("die_jump", true);
                    yamuerto = false;
                    InstantiateBlood();
                    this.blood_corners.SetActive(true);
                    kill_by_contact_base_anim.speed = 0;

                    if (stage_manager.lives_n > 0)
                    {
                        blood_corner_on.player_been_hit = true;
                    }
                }
            }
        }
        if (distance < 8.8f)
        {
            A.a -= (Time.deltaTime * 5);
        }

        // Runs once, on the first frame distance falls under shoot_distance. collide_on is set
        // just before its check, so the collider is always disabled at that point.
        if (launch_sound)
        {
            if (distance < shoot_distance)
            {
                appear = true;
                collide_on = true;
                if (collide_on)
                {
                    kill_by_contact_base_anim.GetComponent<Collider>().enabled = false;
                    collide_on = false;
                }
                launch_sound = false;
            }
        }

        if (appear)
        {
            Appear();
        }
    }
    /// <summary>
    /// The blood copy is parented to lookat so it follows it, and it is destroyed after 0.4 s.
    /// </summary>
    void InstantiateBlood()
    {
        instantiate_blood = Instantiate(this.blood, this.blood.transform.position, this.blood.transform.rotation);
        instantiate_blood.SetActive(true);
        instantiate_blood.transform.parent = lookat.transform;
        Destroy(instantiate_blood, 0.4f);
    }
    void Appear()
    {
        visibility_counter += Time.deltaTime;

        if (visibility_counter > 3)
        {
            A.a -= (Time.deltaTime * 5);
        }
        transform.position = Vector3.MoveTowards(target.transform.position, lookat.transform.position, target_distance_to_camera);
        transform.LookAt(transform.position + lookat.transform.rotation * Vector3.forward, lookat.transform.rotation * Vector3.up);
        // scaler is set after use, so each shrink step uses the previous frame's value and the
        // first step is zero.
        if (transform.localScale.x > target_final_size)
        {
            transform.localScale -= new Vector3(scaler, scaler, scaler);
            scaler = Time.deltaTime * 5;
        }
        else
        {
			// Below distance 10, corrige_distancia grows by 1/distance/20 every frame. At distance
			// 20 with factor 1 the size is 0.3 - 1/20 = 0.25. At distance 5 the factor is 1.01
			// after one frame, giving about 0.3 - 0.198 = 0.102.
			if (distance < 10)
			{
				corrige_distancia += 1 / distance / 20;
			}
                ajuste_distancia = target_final_size -  1 / (distance * corrige_distancia);
                transform.localScale = new Vector3(ajuste_distancia, ajuste_distancia, ajuste_distancia);
        }
        start_counter += Time.deltaTime;
        // Alpha rises 5 per second for the first 0.45 s, then falls at
        // target_distance_to_camera/10 per second, which is 1 per second for the default 10.
        if (start_counter < 0.45f)
        {
            A.a += Time.deltaTime * 5;
        }
        if (start_counter > 0.45f)
        {
            A.a -= Time.deltaTime * (target_distance_to_camera / 10);
        }
    }
}
