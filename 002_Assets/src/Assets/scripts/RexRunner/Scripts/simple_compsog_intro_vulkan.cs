/*
 * Sound and lifecycle hooks for a creature. Start caches the root transform and the child named
 * shadow_5vertex. The other methods either play one slot of compsog_sfx on the local AudioSource,
 * toggle the mesh renderer object, or destroy the whole root object. None of the Play methods set
 * volume, so the source keeps whatever volume it already has.
 */
using System;
using UnityEngine;

public class simple_compsog_intro_vulkan : MonoBehaviour
{
    public AudioClip[] compsog_sfx;
    private GameObject raiz;
    private Transform obj;
    public GameObject mesh_renderer;
    public GameObject mesh_renderer_frill;

    GameObject instantiatedObj;

    public GameObject doublekill_text;
    GameObject targetbody;
    GameObject shadow;

    // Start is called before the first frame update
    void Start()
    {
        obj = this.transform.root;
        // Find returns null when no child of that name exists, and reading gameObject from null
        // throws, so the child must be present.
        shadow = transform.Find("shadow_5vertex").gameObject;
    }

    private void compog_muerto()
    {
    }
    private void muerte_disable()
    {
        // Destroying the root removes the creature's entire hierarchy, this object included.
        obj = this.transform.root;
        Destroy(obj.gameObject);
    }
    private void mesh_enable()
    {
        mesh_renderer.SetActive(true);
    }
    private void mesh_disable()
    {
        mesh_renderer.SetActive(false);
        // Hiding the mesh also hides the shadow, so no shadow is left on the ground under an
        // invisible body.
        if (shadow!= null)
        {
            shadow.SetActive(false);
        }

    }


    /// <summary>
    /// compsog_sfx needs at least 11 clips, since index 10 is used; several methods share slots (7
    /// for look and angry_frill, 8 for attack_frill and angry_low, 5 for eat and the grito
    /// variant).
    /// </summary>
    private void Play_look()
    {
        GetComponent<AudioSource>().clip = compsog_sfx[7];
        GetComponent<AudioSource>().Play();
    }

    private void Play_dilopho_hit()
    {
        GetComponent<AudioSource>().clip = compsog_sfx[9];
        GetComponent<AudioSource>().Play();
    }
    private void Play_dilopho_die()
    {
        GetComponent<AudioSource>().clip = compsog_sfx[10];
        GetComponent<AudioSource>().Play();
    }

    private void Play_angry_frill()
    {
        GetComponent<AudioSource>().clip = compsog_sfx[7];
        GetComponent<AudioSource>().Play();
    }

    private void Play_attack_frill()
    {
        GetComponent<AudioSource>().clip = compsog_sfx[8];
        GetComponent<AudioSource>().Play();
    }


    private void Play_grito()
    {
        GetComponent<AudioSource>().clip = compsog_sfx[0];
        // Range(0, 12) yields 0 to 11, and values 0 to 4 pick slot 5, so the variant plays 5 times
        // in 12 and slot 0 otherwise.
        if (UnityEngine.Random.Range(0, 12) < 5)
        {
            GetComponent<AudioSource>().clip = compsog_sfx[5];
        }
        GetComponent<AudioSource>().Play();

    }

    private void Play_die()
    {
        GetComponent<AudioSource>().clip = compsog_sfx[1];
        GetComponent<AudioSource>().Play();
    }

    private void Die_pie()
    {
        GetComponent<AudioSource>().clip = compsog_sfx[4];
        GetComponent<AudioSource>().Play();
    }

    private void Play_run()
    {

        // Returning while anything is playing stops repeated run calls from cutting each other
        // off.
        if (GetComponent<AudioSource>().isPlaying)
        {
            return;
        }
        GetComponent<AudioSource>().clip = compsog_sfx[2];
        // Values 56 to 99 pass, so slot 3 plays 44 times in 100 and slot 2 otherwise.
        if (UnityEngine.Random.Range(0, 100)> 55)
        {
            GetComponent<AudioSource>().clip = compsog_sfx[3];
        }
        GetComponent<AudioSource>().Play();
    }

    private void Play_angry()
    {
        GetComponent<AudioSource>().clip = compsog_sfx[6];
        GetComponent<AudioSource>().Play();
    }
    private void Play_angry_low()
    {
        GetComponent<AudioSource>().clip = compsog_sfx[8];
        GetComponent<AudioSource>().Play();
    }

    private void Play_eat()
    {
        GetComponent<AudioSource>().clip = compsog_sfx[5];
        GetComponent<AudioSource>().Play();
    }

}
