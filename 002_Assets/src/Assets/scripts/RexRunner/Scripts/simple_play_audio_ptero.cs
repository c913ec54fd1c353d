/*
 * Handles sound, health and death for a flying creature. energy starts at the number of health
 * sprites. energia lowers it and tells the root object's components either to die and continue, or
 * only to continue. The other methods toggle the health box and the root Animator, or play slots
 * of ptero_sfx on the local AudioSource. putin is this object's Animator, and poton is the root's,
 * fetched only in Continuar_animacion and energia.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class simple_play_audio_ptero : MonoBehaviour
{
    public AudioClip[] ptero_sfx;
    private Transform obj;
    public GameObject health_box;
    private GameObject raiz;
    public List<SpriteRenderer> health;
    private int energy = 3;
    Animator poton;
    Animator putin;
    public GameObject mesh_renderer;
    Color A = Color.red;

    // Start is called before the first frame update
    private void Start()
    {
        // The field's initial 3 is replaced here, so energy always starts equal to health.Count.
        energy = health.Count;
        putin = GetComponent<Animator>();
    }

    private void muerte_disable()
    {
        obj = this.transform.root;

        raiz = obj.gameObject;
        raiz.SetActive(false);
    }
    private void mesh_enable()
    {
        mesh_renderer.SetActive(true);
    }
    private void mesh_disable()
    {
        mesh_renderer.SetActive(false);
    }

    private void Continuar()
    {
        // energia is skipped once energy reaches 0, so die is never sent a second time through
        // this path.
        health_box.SetActive(true);

        if (energy != 0)
        {
            energia();
        }
    }

    private void Continuar_animacion()
    {
        obj = this.transform.root;

        // Also stores the root Animator in poton, which health_bar_off and health_bar_on then use.
        poton = obj.GetComponent<Animator>();
        poton.speed = 1.0f;
    }

    private void health_bar_off()
    {
        if (health_box != null)
        {
            health_box.SetActive(false);
        }
        // Until poton has been fetched, the bars are toggled but the root Animator is not.
        if (poton != null)
        {
            poton.enabled = false;
        }

    }

    private void health_bar_on()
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

    private void energia()
    {
        // The guards keep energy from going below 0.
        if (energy > 0)
        {
            energy = energy - 1;
        }

        obj = this.transform.root;

        poton = obj.GetComponent<Animator>();
        // A head hit costs a second point; for example, energy 3 with hit_head set drops to 1,
        // while energy 1 drops to 0 and the second decrement is skipped.
        if (putin.GetBool("hit_head"))
        {
            if (energy > 0)
            {
                energy = energy - 1;
            }
        }
        // At zero, both hit flags are cleared before die and then Seguir are sent to the root
        // object's components; otherwise only Seguir is sent.
        if (energy == 0)
        {
            putin.SetBool("hit_head", false);

            putin.SetBool("hit", false);
            poton.SendMessage("die");
            poton.SendMessage("Seguir");

        }
        else
        {
            poton.SendMessage("Seguir");
        }
    }

    private void Play_fly()
    {
        GetComponent<AudioSource>().clip = ptero_sfx[1];
        GetComponent<AudioSource>().volume = 0.7f;
        // Range(1, 10) yields 1 to 9, and only 1 passes, so slot 0 replaces slot 1 one time in
        // nine.
        if (UnityEngine.Random.Range(1, 10) < 2)
        {
            GetComponent<AudioSource>().clip = ptero_sfx[0];
        }
        // Clip and volume are assigned before this check; a call made while the source is busy
        // starts nothing new.
        if (!GetComponent<AudioSource>().isPlaying)
        {
            GetComponent<AudioSource>().Play();
        }
    }
    private void Play_land_attack()
    {
        GetComponent<AudioSource>().clip = ptero_sfx[2];
        GetComponent<AudioSource>().volume = 0.9f;
        GetComponent<AudioSource>().Play();
    }

    private void Play_run()
    {
        // Volume is not set, so this plays at whatever volume the previous call left.
        GetComponent<AudioSource>().clip = ptero_sfx[2];
        GetComponent<AudioSource>().Play();
    }
    private void Play_hurt()
    {
        GetComponent<AudioSource>().clip = ptero_sfx[3];
        GetComponent<AudioSource>().volume = 0.5f;
        GetComponent<AudioSource>().Play();
    }

    private void Play_die()
    {
        GetComponent<AudioSource>().clip = ptero_sfx[4];
        GetComponent<AudioSource>().volume = 1f;
        GetComponent<AudioSource>().Play();
    }

    private void Play_jump()
    {
        GetComponent<AudioSource>().clip = ptero_sfx[1];
        GetComponent<AudioSource>().volume = 0.5f;
        GetComponent<AudioSource>().Play();
    }


    private void step_01()
    {
        // Footsteps use slots 6 and 7, so ptero_sfx needs at least eight clips.
        GetComponent<AudioSource>().clip = ptero_sfx[6];
        GetComponent<AudioSource>().volume = 1.0f;
        GetComponent<AudioSource>().Play();
    }

    private void step_02()
    {
        GetComponent<AudioSource>().clip = ptero_sfx[7];
        GetComponent<AudioSource>().volume = 1.0f;
        GetComponent<AudioSource>().Play();
    }

}
