/*
 * Watches for lookat coming within kill_player_distance of this object while
 * REX_Fighting_Manager.rexdie is false. It then turns on the blood objects, sends hostiazo_rex to
 * stagemanager, and drives camera shake values on cam_animator for two seconds.
 */
using UnityEngine;

public class target_NEAR_REX : MonoBehaviour
{
    public GameObject blood;
    public GameObject blood_corners;
    public GameObject lookat;
    private Vector3 direction;
    private float distance;
    public float kill_player_distance = 5;
    public Animator cam_animator;
    public float freq_side = 2;
    float counter;
    bool hit;
    bool detect_again;
    public GameObject stagemanager;


    // Use this for initialization
    void Start()
    {
       
    }

    // Update is called once per frame
    void Update()
    {
        direction = (lookat.transform.position - transform.position);
        distance = direction.magnitude;
        if (hit)
        {
            counter += Time.deltaTime;
            if (counter < 2)
            {
            
                hit = true;
                // For the first 0.6 s the shake is strong, with freq_side easing down a quarter
                // unit per second while above 0.1. That decay is never reset, so later hits start
                // lower.
                if (counter > 0.6f)
                {
                    cam_animator.SetFloat("freq", 0.7f);
                    cam_animator.SetFloat("freq_side", 0.3f);
                }
                else
                {
                    cam_animator.SetFloat("freq", 2.2f);
                    cam_animator.SetFloat("freq_side", freq_side);
                    if (freq_side > 0.1)
                    {
                        freq_side -= Time.deltaTime/4;
                    }
                }
            }
            else
            {
                // Ending the hit here lets the check below start a new one in the same frame if
                // lookat is still close.
                hit = false;
                counter = 0;
            }
        }
        if (!hit)
        {
            if (!REX_Fighting_Manager.rexdie)
            {
                if (distance < kill_player_distance)
                {
                    hit = true;
                    this.blood.SetActive(true);
                    this.blood_corners.SetActive(true);
				    stagemanager.SendMessage ("hostiazo_rex");
                }
            }

        }
    }
}
