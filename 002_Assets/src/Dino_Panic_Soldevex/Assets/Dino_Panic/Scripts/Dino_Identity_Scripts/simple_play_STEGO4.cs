/*
 * Keeps a stegosaurus's hit points in a counter sized by its health sprites and plays its sounds,
 * through private methods Unity reaches by name. Continuar shows the health box and, while energy
 * is above zero, calls energia. energia takes one point, plus a second if this object's Animator
 * has hit_head set, then sends Seguir to the root object, preceded by die once energy reaches
 * zero.
 */
using System.Collections.Generic;
using UnityEngine;
public class simple_play_STEGO4 : MonoBehaviour
{

    private Transform obj;
    [SerializeField] public GameObject health_box;
    private GameObject raiz;
    public GameObject target_tail;
    /// <summary>
    /// Its count becomes the starting energy in Start.
    /// </summary>
    [SerializeField] public List<SpriteRenderer> health;

    private int energy = 4;
    private Animator poton, putin;
    [SerializeField] public GameObject mesh_renderer;
    /// <summary>
    /// The Play_ methods index this up to 10, so it needs at least eleven clips.
    /// </summary>
    [SerializeField] public AudioClip[] stego_sfx;
    Color A = Color.red;



    void Start()
    {
        energy = health.Count;
        putin = GetComponent<Animator>();
    }
    void enable_target_tail() { target_tail.SetActive(true); }
    /// <summary>
    /// Does nothing; the tail target stays as enable_target_tail left it.
    /// </summary>
    void disable_target_tail() { }
    void muerte_disable()
    {
        obj = transform.root;
        raiz = this.obj.gameObject;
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
        health_box.SetActive(true);

        // energia never takes energy below zero, so after death this guard stops further hits.
        if (energy != 0) energia();
    }
    private void Continuar_animacion()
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
        if (poton != null) poton.enabled = false;
    }
    void health_bar_on()
    {
        if (health_box != null)
        {
            health_box.SetActive(true);
        }
        if (poton != null) poton.enabled = true;

    }
    void energia()
    {
        if (energy > 0) energy--;
        obj = transform.root;
        poton = obj.GetComponent<Animator>();

        // The extra point for a head hit is taken only while one is left: from 4 a head hit ends
        // at 2, from 1 it ends at 0 without the second step.
        if (putin.GetBool("hit_head") && energy > 0) { energy--; }

        if (energy <= 0)
        {
            // Both hit bools are cleared first, then die is sent before Seguir.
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

    //SFX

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

        // Values 61 to 99 of 0 to 99 choose clip 9 instead of clip 3, about 39% of the time.
        if (Random.Range(0, 100) > 60)
        {
            GetComponent<AudioSource>().clip = stego_sfx[9];
        }

        GetComponent<AudioSource>().Play();
    }
    void Play_run()
    {
        GetComponent<AudioSource>().clip = stego_sfx[4];

        // Values 51 to 99 choose clip 10 instead of clip 4, about 49% of the time.
        if (Random.Range(0, 100) > 50)
        {
            GetComponent<AudioSource>().clip = stego_sfx[10];
        }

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

}
