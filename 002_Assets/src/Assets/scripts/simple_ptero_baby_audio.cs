/*
 * Handles a baby pterosaur's death and sounds, and scores double kills through static fields on
 * stage_manager. On death, ptero_baby_muerto hides the body target and freezes the root Animator.
 * If the shared timer reads below 0.8, it also shows a floating text and raises the wave's
 * double-kill count.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class simple_ptero_baby_audio : MonoBehaviour
{
    public AudioClip[] ptero_baby_sfx;
    Animator poton;
    GameObject raiz;
    Transform obj;
    public GameObject mesh_renderer;
    GameObject instantiatedObj;
    public GameObject doublekill_text;
    GameObject targetbody;
    void Start()
    {
        obj = transform.root;

        // Start caches the root Animator, which ptero_baby_muerto relies on.
        poton = obj.GetComponent<Animator>();
    }

    void ptero_baby_muerto()
    {



        targetbody = obj.transform.Find("target_BODY").gameObject;
        if (targetbody != null)
        {
            targetbody.SetActive(false);
        }


        poton.speed = 0;


        if (stage_manager.doublekill_timer < 0.8f)
        {
            stage_manager.doublekill_repeat = true;
            // The text appears 2 units above the pterosaur and is destroyed after 2 seconds.
            instantiatedObj = Instantiate(doublekill_text, transform.position + new Vector3(0, 2, 0), Quaternion.identity);

            instantiatedObj.SetActive(true);

            Destroy(instantiatedObj, 2);

            stage_manager.DOUBLEKILL_wave_n++;

        }
        // The timer is reset whether or not a double kill was scored, so the next death's check
        // starts from this one.
        stage_manager.doublekill_timer = 0;
    }

    void muerte_disable()
    {
        obj = transform.root;


        Destroy(obj.gameObject);
    }
    void mesh_enable()
    {
        mesh_renderer.SetActive(true);
    }
    void mesh_disable()
    {
        mesh_renderer.SetActive(false);

    }



    void Play_pt_baby_FLY()
    {
        // Int Random.Range gives 0 to 99, so 81 to 99 picks clip 0 about 19% of the time,
        // otherwise clip 1.
        if (Random.Range(0, 100) > 80)
        {
            GetComponent<AudioSource>().clip = ptero_baby_sfx[0];

        }
        else
        {
            GetComponent<AudioSource>().clip = ptero_baby_sfx[1];

        }
        GetComponent<AudioSource>().Play();

    }

    void Play_pt_baby_DIE()
    {

        GetComponent<AudioSource>().clip = ptero_baby_sfx[2];

        // 36 to 99 (64 of 100 values) swaps in clip 5; ptero_baby_sfx needs 6 clips.
        if (Random.Range(0, 100) > 35)
        {
            GetComponent<AudioSource>().clip = ptero_baby_sfx[5];

        }

        GetComponent<AudioSource>().Play();

    }

    void Play_pt_baby_SOAR()
    {

        GetComponent<AudioSource>().clip = ptero_baby_sfx[3];
        GetComponent<AudioSource>().Play();

    }

    void Play_pt_baby_TAKEOFF()
    {

        GetComponent<AudioSource>().clip = ptero_baby_sfx[4];
        GetComponent<AudioSource>().Play();

    }
}
