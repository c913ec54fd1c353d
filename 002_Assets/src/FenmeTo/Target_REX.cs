/*
 * Keeps a sprite marker between target and lookat, facing the way lookat faces. It shrinks the
 * marker to target_final_size and blinks its alpha before holding it opaque. Enabling shows target
 * and restarts the sequence, and disabling hides target and restores the starting scale.
 */
using UnityEngine;

public class Target_REX : MonoBehaviour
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
    public float target_final_size = 0.3f;
    public float target_distance_to_camera = 10;
    Color A = Color.white;
    float start_counter;
    bool collide_on;
    SpriteRenderer spriteRenderer;
    public AudioClip target_set;
    float distance_size_corrector;

    float blink;
    bool blink_on;
    bool blink_off;
    public SpriteRenderer target_rota;
    Vector3 origsize;
    // Use this for initialization
    void Start()
    {
        // OnDisable writes this back, so each enable starts from the same scale.
        origsize = transform.localScale;
        A.a = 1;
        spriteRenderer = target_rota;
        Vector3 direction = (lookat.transform.position - target.transform.position);
        float distance = direction.magnitude;
        // Removes the bonus from the previous start before rechecking, so repeated enables do not
        // stack it. A final size of 0.3 at distance 40 becomes 0.4, and a later enable at distance
        // 20 takes the 0.1 off again to give 0.3.
        target_final_size -= distance_size_corrector;
        distance_size_corrector = 0;
        if (distance > 35)
        {
            target_final_size += 0.1f;
            distance_size_corrector = 0.1f;
        }
        start_counter = 0;
    }
    void OnEnable()
    {
        
        target.gameObject.SetActive(true);
        Start();
    }
    void OnDisable()
    {
        target.gameObject.SetActive(false);
        transform.localScale = origsize;
        
    }
    
    // Update is called once per frame
    void LateUpdate()
    {
        transform.position = Vector3.MoveTowards(target.transform.position, lookat.transform.position, target_distance_to_camera);
        transform.LookAt(transform.position + lookat.transform.rotation * Vector3.forward, lookat.transform.rotation * Vector3.up);
        scaler = Time.deltaTime * 2;
        // Shrinks 2 units per second on each axis, then snaps to the exact final size once x
        // reaches it.
        if (transform.localScale.x > target_final_size)
        {

            transform.localScale -= new Vector3(scaler, scaler, scaler);
        }
        else
        {
            transform.localScale = new Vector3(target_final_size, target_final_size, target_final_size);
        }
        start_counter += Time.deltaTime;
         if (start_counter > 0.07f)
        {
            blink += Time.deltaTime*4;
            
        }

        // Past 0.8 s, blink is zeroed right after it grows, so neither toggle below fires and the
        // sprite stays opaque.
        if (start_counter > 0.8f)
        {
            blink = 0;
            A.a = 1f;
        }

        // Alpha flips between 0 and 1 each time blink passes 0.175, which is about every 0.044 s
        // of growth.
        if (blink_on && blink > 0.175f)
        {
            blink = 0;
            blink_on = false;
            A.a = 0f;
        }
        if (!blink_on && blink > 0.175f)
        {
            blink = 0;
            blink_on = true;
            A.a = 1f;
        }
     
        spriteRenderer.color = A;

    }
   
    
}
