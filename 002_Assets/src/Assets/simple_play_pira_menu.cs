/*
 * Handles a piranha enemy's kill and sound events. On a kill, it hides the root's target_BODY
 * child and checks the shared stage_manager timer for a double kill. Other methods show or hide a
 * mesh, destroy the whole root object, or play clips from compsog_sfx on this object's
 * AudioSource.
 */
using UnityEngine;
using UnityEngine.UI;


public class simple_play_pira_menu: MonoBehaviour
{
    /// <summary>
    /// The play methods read slots 0, 1, 2, 4 and 5, so the array needs at least six clips.
    /// </summary>
    public AudioClip [] compsog_sfx;

    private GameObject raiz;

    private Transform obj;

    public GameObject mesh_renderer;
    private GameObject instantiatedObj;
    public GameObject doublekill_text;

    private GameObject targetbody;


    private AudioSource piraud;

    // Start is called before the first frame update
    void Start()
    {
        obj = transform.root;
        piraud = GetComponent<AudioSource>();
        
    }

    private void piranha_muerta()
    {
        targetbody = obj.transform.Find("target_BODY").gameObject;

        if (targetbody != null)
        {
            targetbody.SetActive(false);
        }

        // A kill that comes while the shared timer is under 0.8 counts as a double kill: it spawns
        // a copy of doublekill_text 2 units up, destroys that copy after 2 seconds and raises the
        // wave tally.
        if (stage_manager.doublekill_timer < 0.8f)
        {
            stage_manager.doublekill_repeat = true;
            instantiatedObj = Instantiate(doublekill_text, transform.position + new Vector3(0, 2, 0), Quaternion.identity);
            instantiatedObj.SetActive(true);
            Destroy(instantiatedObj, 2);
            stage_manager.DOUBLEKILL_wave_n++;
        }

        
        // The timer is reset on every kill, whether or not it was a double kill.
        stage_manager.doublekill_timer = 0;


    }

    private void muerte_disable ()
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

     private void Play_piranha_die()
    {
        piraud.clip = compsog_sfx[0];

        // Integer Random.Range excludes its max, so each roll is 0–99. There is a 40% chance of
        // clip 4, then an independent 24% chance (76–99) of clip 5, which overrides either earlier
        // pick.
        if (Random.Range(0, 100) < 40) {
            piraud.clip = compsog_sfx[4];
        }

        if (Random.Range(0, 100) > 75)
        {
            piraud.clip = compsog_sfx[5];
        }

        piraud.Play();
        
    } 

    private void Play_piranha_die_two ()
    {
        piraud.clip = compsog_sfx[1];
        piraud.Play();
        
    }

     private void Play_piranha_attack ()
    {
        piraud.clip = compsog_sfx[2];
        piraud.Play();
        
    }
}
