/*
 * Plays menu sound effects through the object's AudioSource, each method loading one fixed slot of
 * main_menu_sfx at full volume and playing it. The methods are private and nothing here calls
 * them, so they are reachable only by name through Unity's messaging.
 */
using UnityEngine;

public class simple_play_Main_MENU : MonoBehaviour {
    /// <summary>
    /// Slots 0–5 are used, so at least six clips are needed.
    /// </summary>
    public AudioClip[] main_menu_sfx;

    /// <summary>
    /// Start and Update are empty.
    /// </summary>
    void Start()
    {
    }

    void Update()
    {
    }

    private void Play_swap()
    {
        GetComponent<AudioSource>().clip = main_menu_sfx[0];
        GetComponent<AudioSource>().volume = 1.0f;
        GetComponent<AudioSource>().Play();
    }

    private void money_less()
    {
        GetComponent<AudioSource>().clip = main_menu_sfx[1];
        GetComponent<AudioSource>().volume = 1.0f;
        GetComponent<AudioSource>().Play();
    }

    private void gold_less()
    {
        GetComponent<AudioSource>().clip = main_menu_sfx[2];
        GetComponent<AudioSource>().volume = 1.0f;
        GetComponent<AudioSource>().Play();
    }

    private void Play_old_click()
    {
        GetComponent<AudioSource>().clip = main_menu_sfx[3];
        GetComponent<AudioSource>().volume = 1.0f;
        GetComponent<AudioSource>().Play();
    }

    private void Play_appear()
    {
        GetComponent<AudioSource>().clip = main_menu_sfx[4];
        GetComponent<AudioSource>().volume = 1.0f;
        GetComponent<AudioSource>().Play();
    }

    private void Play_pickup()
    {
        GetComponent<AudioSource>().clip = main_menu_sfx[5];
        GetComponent<AudioSource>().volume = 1.0f;
        GetComponent<AudioSource>().Play();
    }
}
