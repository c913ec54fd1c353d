/*
 * Tracks a raptor's hit points and drives its hit reactions, death and sounds through private
 * methods that Unity can only reach by name. Start sizes the energy to the health sprite list and
 * caches this object's Animator. The Continuar methods flag a body or head hit, show the health
 * box and call energia, which subtracts energy, sets the hit or hit_head bool on the local
 * Animator, and at zero or below sends Seguir and die_two to the root object. Continuar_animacion
 * later restores the root Animator's speed and clears both hit bools, and the Play_ methods swap
 * and play raptor_sfx clips.
 */
using System.Collections.Generic;
using UnityEngine;
public class Simple_play_RAPTOR : MonoBehaviour {

    /// <summary>
    /// Root transform, assigned by muerte_disable, Continuar_animacion and energia; health_bar_off
    /// reads it, so one of those must have run before it.
    /// </summary>
    private Transform obj;
    [SerializeField] public GameObject health_box;
    private GameObject raiz;
    /// <summary>
    /// Each flag is set by its Continuar_hit method just before energia, which reads it and clears
    /// it when the hit animation starts.
    /// </summary>
    private bool beenhit, beenhithead;
    [SerializeField] public List<SpriteRenderer> health;
    /// <summary>
    /// Start replaces this with the number of health sprites, so the 3 only holds before Start
    /// runs.
    /// </summary>
    private int energy = 3;
    /// <summary>
    /// poton is the Animator on the root object and putin the one on this object; poton stays null
    /// until energia or Continuar_animacion fetches it.
    /// </summary>
    private Animator poton, putin;
    [SerializeField] public GameObject mesh_renderer;
    /// <summary>
    /// The Play_ methods index this from 0 to 11, so it needs at least twelve clips.
    /// </summary>
    [SerializeField] public AudioClip[] raptor_sfx ;
    Color A = Color.red;
    GameObject targetbody;


    
    void Start()
        {
        energy = health.Count;
        putin = GetComponent <Animator>() ;
        }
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
    /// <summary>
    /// Plain hit: neither flag is set, so energia only subtracts energy and checks for death.
    /// </summary>
    private void Continuar()
        {
        health_box.SetActive(true);

        if(energy!=0)energia();
        }


    private void Continuar_hit2()
        {
        beenhit = true;
        health_box.SetActive(true);
        if (energy != 0) energia();
        }

    private void Continuar_hit_head2()
        {
        beenhithead = true;
        health_box.SetActive(true);
        if (energy != 0) energia();
        }

    private void Continuar_animacion()
        {
        obj = transform.root;
        poton = obj.GetComponent<Animator>();
        poton.speed = 1;
        putin.SetBool("hit", false);
        putin.SetBool("hit_head", false);


        }
    
    void health_bar_off()
        {
        if (health_box != null)
            {
            health_box.SetActive(false);
            }
        if (poton != null)poton.enabled = false;
        
        // Looks up the body and head target objects as children of the root by name and hides
        // them.
        targetbody = obj.transform.Find("target_BODY").gameObject;
        if(targetbody !=null)targetbody.SetActive(false);
        targetbody = obj.transform.Find("target_HEAD").gameObject;
        if (targetbody != null) targetbody.SetActive(false);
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
        // Every hit costs one point and a head hit costs a second one below, so from 3 a head hit
        // leaves 1 and a body hit leaves 2.
        if (energy > 0) energy--;
        obj = transform.root;
        poton = obj.GetComponent<Animator>();

        if(beenhithead) { energy--;}

        // Hit animations start only while the raptor survives the hit.
        if(beenhithead && energy > 0)
        {
        putin.SetBool("hit_head",true);
        beenhithead = false;
        }

        if (beenhit && energy > 0)
            {
            putin.SetBool("hit",true);
            beenhit = false;
            }



        // Death: both hit bools are cleared so no hit animation plays, then Seguir and die_two go,
        // in that order, to the scripts on the root object.
        if (energy <= 0 )
            {
            putin.SetBool("hit_head", false);
            putin.SetBool("hit", false);
            poton.SendMessage("Seguir");

            poton.SendMessage("die_two");
            }

        }

    //SFX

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

        // Integer Random.Range excludes 100, so values 61 to 99 choose clip 9 instead of clip 3,
        // about 39% of the time.
        if (Random.Range(0, 100) > 60)
        {
            GetComponent<AudioSource>().clip = raptor_sfx[9];
        }

        GetComponent<AudioSource>().Play();
    }
    void Play_run()
    {
        GetComponent<AudioSource>().clip = raptor_sfx[4];

        // Values 51 to 99 of 0 to 99 choose clip 10, about 49% of the time.
        if (Random.Range(0, 100) > 50)
        {
            GetComponent<AudioSource>().clip = raptor_sfx[10];
        }

        GetComponent<AudioSource>().Play();
    }

    void Play_die()
    {
        GetComponent<AudioSource>().clip = raptor_sfx[5];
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
        GetComponent<AudioSource>().clip = raptor_sfx[11];
        GetComponent<AudioSource>().Play();
    }
}
