/*
 * Plays stegosaurus sounds: each Play_ method, reached by name, loads one stego_sfx clip into this
 * object's AudioSource and plays it, with no state kept between calls.
 */
using UnityEngine;
public class simple_play_stego_intro : MonoBehaviour
{
    /// <summary>
    /// Indexed from 0 to 8, so it needs at least nine clips; walk and run always use clips 3 and 4,
    /// with no random alternates.
    /// </summary>
    [SerializeField] public AudioClip[] stego_sfx ;

    /// <summary>
    /// Empty, since each sound method fetches the AudioSource itself.
    /// </summary>
    void Start()
    {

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

    void Play_wakeup()
    {
        GetComponent<AudioSource>().clip = stego_sfx[8];
        GetComponent<AudioSource>().Play();
    }
}
