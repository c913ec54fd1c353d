/*
 * Handles a raptor's bar damage, hit counting, death and sounds through private methods that Unity
 * can call by name. Continuar or Continuar_hit_head2 set energy_target_reduction below the current
 * bar value, and Update then shrinks health[0] toward it. Separately, energia subtracts whole hits
 * from a counter taken from health.Count. Either path can end with die_two sent to the root and
 * the root Animator frozen. Unlike a version that destroys the root, muerte_disable only
 * deactivates it, so the raptor object still exists afterwards.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;


public class simple_RAPTOR_metra : MonoBehaviour
{

    Transform obj;
    public GameObject health_box;
    GameObject raiz;
    bool beenhithead;

    /// <summary>
    /// Raised by each damage call and lowered by Update once the bar reaches its target.
    /// </summary>
    bool reduce_energy;
    float energy_target_reduction;
    Vector3 health_scale;
    public List<SpriteRenderer> health;


    int energy = 3;
    /// <summary>
    /// Current bar fraction, 1 when full; both damage methods subtract from this same value.
    /// </summary>
    float health_scalex = 1;

    Color A = Color.red;
    Animator poton;
    public GameObject mesh_renderer;


    public AudioClip[] raptor_sfx;
    GameObject targetbody;
    GameObject targethead;
    GameObject shadow;
    // Start is called before the first frame update
    void Start()
    {

        obj = transform.root;


        // The hit budget equals the number of health sprites, for example 3 sprites give 3 hits;
        // the list must not be empty, because Update uses health[0].
        energy = health.Count;

        shadow = transform.root.transform.Find("shadow_5vertex").gameObject;

    }
    void muerte_disable()
    {
        obj = transform.root;

        raiz = obj.gameObject;

        // Deactivating rather than destroying keeps the root and its children in the scene.
        raiz.SetActive(false);
    }

    void mesh_enable()
    {
        mesh_renderer.SetActive(true);

        if (shadow != null)
        {
            shadow.SetActive(true);
        }
    }
    void mesh_disable()
    {
        mesh_renderer.SetActive(false);

        if (shadow != null)
        {
            shadow.SetActive(false);
        }

    }

    void Continuar(float raptor_damage)
    {
        Debug.Log("raptor_damage");
        Debug.Log(raptor_damage);
        health_box.SetActive(true);

        reduce_energy = true;

        // From full, damage 3 sets the target to 1 - 0.654 = 0.346. Any damage above roughly 4.59
        // drives the target to zero or below, which schedules a kill.
        energy_target_reduction = health_scalex - (raptor_damage * 0.218f);


        if (energy_target_reduction <= 0)
        {
            // The delayed call lets Update run a few more frames of bar drain before die_two is
            // sent.
            Invoke("kill_dino", 0.05f);

        }




    }
    void kill_dino()
    {

        obj = transform.root;

        poton = obj.GetComponent<Animator>();
        poton.SendMessage("die_two");
        poton.speed = 0;
    }
    // Update is called once per frame
    void Update()
    {

        if (reduce_energy == true)
        {

            // The bar drops 0.08 per frame until it is no longer above the target: target 0.346
            // from 1 ends at 0.28 after 9 frames. The clamp at 0 means a negative target is never
            // reached, so the flag stays set until the next hit.
            if (health_scalex > energy_target_reduction)
            {
                health_scalex -= 0.08f;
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


    void Continuar_hit_head2(int raptor_head_damage)
    {
         Debug.Log("raptor_head_damage");
        Debug.Log(raptor_head_damage);
        health_box.SetActive(true);
        reduce_energy = true;

        // Head damage uses 0.2 per point and kills immediately when the target reaches 0, for
        // example head damage 5 from full.
        energy_target_reduction = health_scalex - (raptor_head_damage * 0.2f);

        if (energy_target_reduction <= 0)
        {

            obj = transform.root;

            poton = obj.GetComponent<Animator>();
            poton.SendMessage("die_two");
            poton.speed = 0;

        }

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
        // poton is set only after a kill, energia or Continuar_animacion has looked up the
        // Animator; before that the Animator is left running.
        if (poton != null)
        {
            poton.enabled = false;
        }

        // Every object except Raptor_UV_LO also hides target_BODY and target_HEAD under the root.
        if (gameObject.name != "Raptor_UV_LO")
        {

            targetbody = obj.transform.Find("target_BODY").gameObject;
            if (targetbody != null)
            {
                targetbody.SetActive(false);
            }

            targethead = obj.transform.Find("target_HEAD").gameObject;
            if (targethead != null)
            {
                targethead.SetActive(false);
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

        // With 3 hits, calls leave 2 and 1 and send Seguir, and the third reaches 0 and triggers
        // die_two with speed 0.
        energy = energy - 1;
        obj = transform.root;

        poton = obj.GetComponent<Animator>();


        if (beenhithead == true)
        {
            energy = energy - 1; //quitamos dos puntos si le habíamos dado por la cabeza pero la energía aún estaba símplemente a 1 en la cabeza
            beenhithead = false; //y ya la llevamos a 0 , para el siguiente golpe normal
        }

        if (energy <= 0)
        {
            poton.speed = 0;
            poton.SendMessage("die_two");
        }
        else
        {


            poton.SendMessage("Seguir");
        }





    }

    void Play_idle()
    {

        GetComponent<AudioSource>().clip = raptor_sfx[0];
        GetComponent<AudioSource>().Play();

    }

    void Play_roar()
    {

        GetComponent<AudioSource>().clip = raptor_sfx[1];
        GetComponent<AudioSource>().Play();

    }

    void Play_jump()
    {

        GetComponent<AudioSource>().clip = raptor_sfx[2];
        GetComponent<AudioSource>().Play();

    }

    void Play_walk()
    {

        GetComponent<AudioSource>().clip = raptor_sfx[3];
        // Int Random.Range yields 0 to 99; 61 to 99 (39 of 100 values) swaps in clip 9.
        if (Random.Range(0, 100) > 60)
        {
            GetComponent<AudioSource>().clip = raptor_sfx[9];

        }
        GetComponent<AudioSource>().Play();

    }

    void Play_run()
    {

        GetComponent<AudioSource>().clip = raptor_sfx[4];
        // 51 to 99 (49 of 100 values) swaps in clip 10.
        if (Random.Range(0, 100) > 50)
        {
            GetComponent<AudioSource>().clip = raptor_sfx[10];

        }

        GetComponent<AudioSource>().Play();

    }

    void Play_die()
    {

        GetComponent<AudioSource>().clip = raptor_sfx[5];
        // 56 to 99 (44 of 100 values) plays the hit clip at index 6 instead of the die clip.
        if (Random.Range(0, 100) > 55)
        {
            GetComponent<AudioSource>().clip = raptor_sfx[6];

        }

        GetComponent<AudioSource>().Play();

    }

    void Play_hit()
    {

        GetComponent<AudioSource>().clip = raptor_sfx[6];
        GetComponent<AudioSource>().Play();

    }

    void Play_attack()
    {

        GetComponent<AudioSource>().clip = raptor_sfx[7];
        GetComponent<AudioSource>().Play();

    }
    void Play_roarB()
    {

        GetComponent<AudioSource>().clip = raptor_sfx[8];
        GetComponent<AudioSource>().Play();

    }

    void Play_idle_angry()
    {

        // Index 11 requires raptor_sfx to hold 12 or more clips.
        GetComponent<AudioSource>().clip = raptor_sfx[11];
        GetComponent<AudioSource>().Play();

    }

}
