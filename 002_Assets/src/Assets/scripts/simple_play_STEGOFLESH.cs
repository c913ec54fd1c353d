/*
 * Drives a stegosaurus's health bar, death and sounds through private methods that Unity can reach
 * by name. Continuar scales incoming damage down and sets a target that Update drains health_rex
 * toward. energia takes a fixed eighth off the same bar per call and counts down from 8 hits. At
 * zero hits, energia turns off the collision objects and sends die_two to the root's scripts.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;


public class simple_play_STEGOFLESH : MonoBehaviour
{
    public GameObject health_box;

    Transform obj;
    public GameObject health_rex;
    GameObject raiz;
    Vector3 health_scale;
    public List<SpriteRenderer> health;

    /// <summary>
    /// Eight hits, matching energia's 0.125 steps, so eight calls from full bring the bar to 0.
    /// </summary>
    int energy = 8;
    float health_scalex = 1;

    Color A = Color.red;
    Animator poton;
    public GameObject mesh_renderer;


    bool rex_target_activo = true;


    public AudioClip[] stego_sfx;

    public GameObject Stego_target;

    GameObject targetbody;

    public GameObject health_glow;

    public GameObject stego_collision;
    public GameObject stego_head_collision;


    // Start is called before the first frame update
    void Start()
    {
        A.a = 0.7f;
    }

    void Enable_Stego_target()
    {
        Stego_target.SetActive(true);
    }
    void Disable_Stego_target()
    {
        Stego_target.SetActive(false);
    }
    void muerte_disable()
    {
        obj = transform.root;

        raiz = obj.gameObject;

        raiz.SetActive(false);
    }

    void mesh_enable()
    {
        mesh_renderer.SetActive(true);
    }
    void mesh_disable()
    {
        mesh_renderer.SetActive(false);

    }

    bool reduce_energy;
    float energy_target_reduction;
    void Continuar(float stego_damage)
    {
        // The quartering combined with the 0.2 factor costs 0.05 of the bar per damage point:
        // damage 8 gives 2 and a target of 1 - 0.4 = 0.6, and damage 20 from full reaches 0 and
        // kills.
        stego_damage = stego_damage / 4;
        if (rex_target_activo == true)
        {
            health_box.SetActive(true);
        }


        // The glow turns on for every hit, alongside the health box.
        this.health_glow.SetActive(true);

        Debug.Log("stego_damage");
        Debug.Log(stego_damage);

        health_box.SetActive(true);


        reduce_energy = true;

        energy_target_reduction = health_scalex - (stego_damage * 0.2f);


        if (energy_target_reduction <= 0)
        {

            obj = transform.root;

            poton = obj.GetComponent<Animator>();
            poton.SendMessage("die_two");
            // This kill also sets the Animator's speed to 0, which the death in energia does not.
            poton.speed = 0;

        }




    }
    // Update is called once per frame
    void Update()
    {

        if (reduce_energy == true)
        {

            if (health_scalex > energy_target_reduction)
            {
                // The bar drops 0.04 per frame and can overshoot: target 0.9 from 1 goes 0.96,
                // 0.92, 0.88, then stops.
                health_scalex -= 0.04f;


                // health_scalex is not clamped here, so it can go negative; the drawn scale keeps
                // its last positive value.
                if (health_scalex > 0)
                {
                    health_scale = new Vector3(health_scalex, 1f, 1f);
                    health_rex.transform.localScale = health_scale;
                }
            }
            else
            {
                reduce_energy = false;
            }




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
        if (poton != null)
        {
            poton.enabled = false;
        }

        // The search runs under this object's own transform, not the root.
        targetbody = transform.Find("TARGET_REX_stego_BELLY").gameObject;
        if (targetbody != null)
        {
            targetbody.SetActive(false);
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


        if (energy > 0)
        {
            energy = energy - 1;
        }

        this.health_glow.SetActive(true);


        // From 1 the bar goes 0.875, 0.75 and so on; the clamp keeps it at 0. This path sets y 0.8
        // and z 0.6, while Update draws with y and z at 1.
        health_scalex -= 0.125f;
        if (health_scalex < 0) { health_scalex = 0; }
        health_scale = new Vector3(health_scalex, 0.8f, 0.6f);
        health_rex.transform.localScale = health_scale;

        obj = transform.root;

        poton = obj.GetComponent<Animator>();

        // Because energy stops at 0, every call after the eighth also takes this branch.
        if (energy == 0)
        {

            stego_collision.SetActive(false);
            stego_head_collision.SetActive(false);

            poton.SendMessage("die_two");
        }
        else
        {
        }





    }
    void Play_idle()
    {

        GetComponent<AudioSource>().clip = stego_sfx[0];
        GetComponent<AudioSource>().Play();

    }
    void Play_spikes()
    {

        GetComponent<AudioSource>().clip = stego_sfx[1];
        GetComponent<AudioSource>().Play();

    }
    void Play_strafe()
    {

        GetComponent<AudioSource>().clip = stego_sfx[2];
        GetComponent<AudioSource>().Play();

    }
    void Play_walk()
    {

        GetComponent<AudioSource>().clip = stego_sfx[3];
        GetComponent<AudioSource>().Play();

    }
    void Play_run()
    {

        GetComponent<AudioSource>().clip = stego_sfx[4];
        GetComponent<AudioSource>().Play();

    }
    void Play_die()
    {

        GetComponent<AudioSource>().clip = stego_sfx[5];
        GetComponent<AudioSource>().Play();

    }
    void Play_hit()
    {

        GetComponent<AudioSource>().clip = stego_sfx[6];
        GetComponent<AudioSource>().Play();

    }
    void Play_attack()
    {

        GetComponent<AudioSource>().clip = stego_sfx[7];
        GetComponent<AudioSource>().Play();

    }
    void Play_atak_real()
    {

        // stego_sfx needs at least 9 clips for this index.
        GetComponent<AudioSource>().clip = stego_sfx[8];
        GetComponent<AudioSource>().Play();

    }




}
