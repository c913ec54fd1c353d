/*
 * Handles a triceratops's damage, death and sounds through private methods that Unity can call by
 * name. Continuar sets a bar target that Update drains health[0] toward at 0.06 per frame. energia
 * counts hits down from health.Count and kills at zero. Both kills send die to the root's scripts
 * and set the root Animator's speed to 0. Continuar_sin_hit or Continuar_animacion set the speed
 * back to 1.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;

public class simple_play_triceratops : MonoBehaviour
{
    public GameObject health_box;
    Transform obj;
    GameObject raiz;
    public List<SpriteRenderer> health;

    int energy = 3;
    float health_scalex = 1;
    Color A = Color.red;
    Animator poton;
    public GameObject mesh_renderer;

    public AudioClip[] trike_sfx;
    GameObject targetbody;

    bool reduce_energy;
    float energy_target_reduction;
    Vector3 health_scale;
    // Start is called before the first frame update
    void Start()
    {

        obj = transform.root;


        // One hit per health sprite; the list also needs at least one entry for Update.
        energy = health.Count;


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

    void Continuar(float raptor_damage)
    {
        Debug.Log("raptor_damage");
        Debug.Log(raptor_damage);
        health_box.SetActive(true);

        reduce_energy = true;

        // Each damage point costs 0.15 of the bar, so from full damage 3 gives 0.55, and a target
        // at or below 0 needs damage of about 6.67 or more.
        energy_target_reduction = health_scalex - (raptor_damage * 0.15f);


        if (energy_target_reduction <= 0)
        {
            // The kill waits 0.1 s, during which Update keeps draining the bar.
            Invoke("kill_dino", 0.1f);

        }




    }
    void kill_dino()
    {

        obj = transform.root;

        poton = obj.GetComponent<Animator>();
        obj = transform.root;

        poton = obj.GetComponent<Animator>();
        // This sends die rather than die_two, so the root's scripts must handle that name.
        poton.SendMessage("die");
        poton.speed = 0;
    }
    // Update is called once per frame
    void Update()
    {

        if (reduce_energy == true)
        {

            if (health_scalex > energy_target_reduction)
            {
                // Target 0.55 from 1 steps through 0.94, 0.88, 0.82, 0.76, 0.70, 0.64, 0.58, 0.52
                // and then stops, up to one 0.06 step below the target. A negative target holds
                // the bar at 0 with the flag still set.
                health_scalex -= 0.06f;
                if (health_scalex < 0)
                {
                    health_scalex = 0;
                }

                health_scale = new Vector3(health_scalex, 1f, 1f);
                health[0].transform.localScale = health_scale;
            }
            else
            {
                reduce_energy = false;
            }




        }

    }


    /// <summary>
    /// Does the same as Continuar_animacion, so either name restarts a frozen Animator.
    /// </summary>
    void Continuar_sin_hit()
    {
        obj = transform.root;

        poton = obj.GetComponent<Animator>();
        poton.speed = 1;
    }
    void Continuar_animacion()
    {
        obj = transform.root;

        poton = obj.GetComponent<Animator>();
        poton.speed = 1;
    }
    void health_bar_off()
    {
        if (health_box != null)
        {
            health_box.SetActive(false);
        }
        if (poton != null)
        {
            poton.enabled = false;
        }


        // The body target under the root is hidden for every object except the one named
        // Triceratops_LOW_with_anim_no_root.
        if (gameObject.name != "Triceratops_LOW_with_anim_no_root")
        {
            targetbody = obj.transform.Find("target_BODY").gameObject;
            if (targetbody != null)
            {
                targetbody.SetActive(false);
            }
        }




    }
    void health_bar_on()
    {
        if (health_box != null)
        {
            health_box.SetActive(true);
        }
        if (poton != null)
        {
            poton.enabled = true;
        }
    }
    void energia()
    {

        // The guard keeps energy at 0 or above, so with 3 hits the third call kills and later
        // calls repeat the kill.
        if (energy > 0)
        {
            energy = energy - 1;
        }

        obj = transform.root;

        poton = obj.GetComponent<Animator>();

        if (energy <= 0)
        {
            poton.speed = 0;
            poton.SendMessage("die");
        }
        else
        {
        }





    }

    void Play_roar()
    {

        GetComponent<AudioSource>().clip = trike_sfx[0];
        // Each clip method resets volume to 1 before playing.
        GetComponent<AudioSource>().volume = 1;

        GetComponent<AudioSource>().Play();

    }

    void Play_big_roar()
    {

        GetComponent<AudioSource>().clip = trike_sfx[2];
        GetComponent<AudioSource>().volume = 1;

        GetComponent<AudioSource>().Play();

    }
    void Play_angry()
    {

        GetComponent<AudioSource>().clip = trike_sfx[1];
        GetComponent<AudioSource>().volume = 1;

        GetComponent<AudioSource>().Play();

    }

    void Play_hurt()
    {

        GetComponent<AudioSource>().clip = trike_sfx[3];
        GetComponent<AudioSource>().volume = 1;

        GetComponent<AudioSource>().Play();

    }

    void Play_die()
    {

        GetComponent<AudioSource>().clip = trike_sfx[4];
        GetComponent<AudioSource>().volume = 1;

        GetComponent<AudioSource>().Play();

    }


    void Play_warning()
    {

        GetComponent<AudioSource>().clip = trike_sfx[5];
        GetComponent<AudioSource>().volume = 1;

        GetComponent<AudioSource>().Play();

    }
    void step_01()
    {

        GetComponent<AudioSource>().clip = trike_sfx[6];
        GetComponent<AudioSource>().volume = 1;
        // The clip and volume change even when the source is busy, but playback starts only when
        // it is idle; step_02 always restarts playback.
        if (GetComponent<AudioSource>().isPlaying == false)
        {
            GetComponent<AudioSource>().Play();

        }

    }
    void step_02()
    {

        // Index 7 requires trike_sfx to hold at least 8 clips.
        GetComponent<AudioSource>().clip = trike_sfx[7];
        GetComponent<AudioSource>().volume = 1;

        GetComponent<AudioSource>().Play();

    }
}
