/*
 * Places this object target_distance_to_camera units from target toward lookat with lookat's
 * facing. It plays its AudioSource's assigned clip on start or enable, and switches to target_set
 * or predator_rot when those player methods run.
 */
using UnityEngine;

public class target_predator_head : MonoBehaviour
{
    public GameObject lookat;
    public Transform target;
    float scaler;
    public float target_final_size = 0.3f;
    public float target_distance_to_camera = 10;
    Color A = Color.white;
    public AudioClip target_set;
    public AudioClip predator_rot;
    AudioSource target_appear;
   
    Vector3 end_pos;
    Vector3 target_pos;
    Vector3 current_pos;

    // Use this for initialization
    void Start()
    {
       
        A.a = 0;
        target_appear = GetComponent<AudioSource>();
        target_appear.Play();
    }

	// Update is called once per frame
	void LateUpdate ()
    {
        current_pos = target.transform.position;
        transform.position = Vector3.MoveTowards(current_pos, lookat.transform.position, target_distance_to_camera);
        transform.LookAt(transform.position + lookat.transform.rotation * Vector3.forward, lookat.transform.rotation * Vector3.up);
    }

    /// <summary>
    /// Each player method swaps the shared source's clip, so a later plain Play replays whichever
    /// clip was set last.
    /// </summary>
    void PlayPredatorActive()
    {
        target_appear.clip = target_set;
        target_appear.Play();
    }

    void PlayPredatorRota()
    {
        target_appear.clip = predator_rot;
        // This volume is not reset by PlayPredatorActive.
        target_appear.volume = 1f;
        target_appear.Play();
    }
    private void OnEnable()
    {
        Start();
    }
}
