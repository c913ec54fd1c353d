/*
 * Handles a small creature's death bookkeeping, visibility and sounds, with every method reached
 * by name. compog_muerto checks stage_manager's shared double-kill timer against 0.8, spawns a
 * floating text and bumps the wave counter on a double kill, then resets the timer to zero. Start
 * has to run first, because it caches the root transform and the "shadow_5vertex" child that
 * mesh_enable and mesh_disable toggle together with the mesh. muerte_disable destroys the whole
 * root object, and both death-sound methods first hide the "target_BODY" child.
 */
using UnityEngine;

public class simple_play_compsog : MonoBehaviour {
    public AudioClip[] compsog_sfx;

    private GameObject raiz;

    private Transform obj;
    public GameObject mesh_renderer;

    public GameObject mesh_renderer_frill;

    private GameObject instantiatedObj; // Variable para almacenar la instancia del objeto

    public GameObject doublekill_text;

    private GameObject targetbody;

    private GameObject shadow;

    /// <summary>
    /// Stays false until Play_run first plays clip 2. After that, Play_run uses clip 3.
    /// </summary>
    private bool sonido_start;


    void Start()
    {
        this.obj = base.transform.root;
        shadow=this.transform.Find("shadow_5vertex").gameObject;
    }

    void compog_muerto()
    {

		// PlayerPrefs.GetInt returns 0 when the key is missing, so that case counts as weapon 0.
		int p_now =PlayerPrefs.GetInt("current_weapon");

        // Weapons 0 and 1 check the Weapon_CORTA flag and weapon 3 checks the weapon_anim flag.
        // Any other value never shows the text, but the timer is still reset.
        if(p_now==0|| p_now==1)
        {
        if(stage_manager.doublekill_timer<0.8f &&!Weapon_CORTA.doublekill_BARREL_SG)
        {
        stage_manager.doublekill_repeat=true;
        // The text spawns two units above this object and is destroyed after 2 s.
        instantiatedObj=Instantiate(doublekill_text, transform.position+new Vector3(0,2f,0), Quaternion.identity);
        instantiatedObj.SetActive(true);
        Destroy(instantiatedObj,2f);
        stage_manager.DOUBLEKILL_wave_n++;

        }

        }



        if(p_now==3  && stage_manager.doublekill_timer<0.8f &&!weapon_anim.doublekill_BARREL)
        {

        stage_manager.doublekill_repeat=true;
        instantiatedObj=Instantiate(doublekill_text, transform.position+new Vector3(0,2f,0), Quaternion.identity);
        instantiatedObj.SetActive(true);
        Destroy(instantiatedObj,2f);
        stage_manager.DOUBLEKILL_wave_n++;

        }

        // Reset on every death, whether or not a double kill was shown.
        stage_manager.doublekill_timer=0;




    }



    void muerte_disable()
    {

        obj = base.transform.root;

        // Destroys the root, which removes every sibling under it as well.
        Object.Destroy(obj.gameObject);
  



    }



    void mesh_enable()
    {

        this.mesh_renderer.SetActive(true);

        if(shadow != null)
        {
        shadow.SetActive(true);
        }

    }



    void mesh_disable()
    {



        this.mesh_renderer.SetActive(false);


        if(shadow != null)
        {
        shadow.SetActive(false);
        }

    }

    void Play_look()
    {

        GetComponent<AudioSource>().clip = this.compsog_sfx [7];
        GetComponent<AudioSource>().Play();
    }

    void Play_dilopho_hit()
    {

        GetComponent<AudioSource>().clip = this.compsog_sfx [9];
        GetComponent<AudioSource>().Play();
    }

    void Play_dilopho_die()
    {

        GetComponent<AudioSource>().clip = this.compsog_sfx [10];
        GetComponent<AudioSource>().Play();
    }


    /// <summary>
    /// Shares slot 7 with Play_look.
    /// </summary>
    void Play_angry_frill()
    {

        GetComponent<AudioSource>().clip = this.compsog_sfx [7];
        GetComponent<AudioSource>().Play();
    }

    void Play_attack_frill()
    {

        GetComponent<AudioSource>().clip = this.compsog_sfx [8];
        GetComponent<AudioSource>().Play();
    }

    void Play_grito()
    {

        GetComponent<AudioSource>().clip = this.compsog_sfx [0];
        GetComponent<AudioSource>().Play();
    }

    void Play_die()
    {


        // Find with a plain name searches only direct children of this object.
        targetbody = this.transform.Find("target_BODY").gameObject;
        if(targetbody != null)
        {
        targetbody.SetActive(false);
        }




        GetComponent<AudioSource>().clip = this.compsog_sfx [1];

        // Random.Range(0, 12) returns 0–11, so values 0–4 pass: a 5-in-12 chance of clip 5 instead
        // of clip 1.
        if(Random.Range(0,12) < 5)
        {
            GetComponent<AudioSource>().clip = this.compsog_sfx [5];
        }


        GetComponent<AudioSource>().Play();
    }


    void Die_pie()
    {
		
		targetbody = this.transform.Find("target_BODY").gameObject;
        if(targetbody != null)
        {
        targetbody.SetActive(false);
        }


        // Slot 4 is also used by Play_angry_low.
        GetComponent<AudioSource>().clip = this.compsog_sfx [4];
        GetComponent<AudioSource>().Play();
    }


    void Play_run()
    {
        // Returns early while anything is playing, so a run sound never cuts off another clip.
        if(GetComponent<AudioSource>().isPlaying == true)
        {
            return;
        }


        GetComponent<AudioSource>().clip = this.compsog_sfx [2];

        if(sonido_start == false)
        {

        GetComponent<AudioSource>().Play();
        sonido_start = true;
        }
        else
        {
        GetComponent<AudioSource>().clip = this.compsog_sfx [3];
        GetComponent<AudioSource>().Play();
        }

    }

    void Play_angry()
    {
        GetComponent<AudioSource>().clip = this.compsog_sfx [6];
        GetComponent<AudioSource>().Play();
    }

    void Play_angry_low()
    {
        GetComponent<AudioSource>().clip = this.compsog_sfx [4];
        GetComponent<AudioSource>().Play();
    }

    void Play_eat()
    {
        GetComponent<AudioSource>().clip = this.compsog_sfx [5];
        GetComponent<AudioSource>().Play();
    }

}
