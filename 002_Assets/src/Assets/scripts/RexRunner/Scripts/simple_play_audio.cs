/*
 * Plays one of eight allosaurus_sfx clips at full volume on the AudioSource of the same
 * GameObject, restarting that source on each call. The idle and run calls play only on a random
 * roll, and a failed roll leaves any current sound untouched.
 */
using System;
using UnityEngine;

public class simple_play_audio : MonoBehaviour
{
    public AudioClip[] allosaurus_sfx;
   


    // Start is called before the first frame update
    private void Start()
    {
    }

    private void Play_bellow()
    {
        GetComponent<AudioSource>().clip = allosaurus_sfx[5];
        GetComponent<AudioSource>().volume = 1f;
        GetComponent<AudioSource>().Play();
    }

    private void Play_idle()
    {
        // Values 0 to 49 pass, giving an even chance to play slot 2.
        if (UnityEngine.Random.Range(0, 100)< 50)
        {
            GetComponent<AudioSource>().clip = allosaurus_sfx[2];
            GetComponent<AudioSource>().volume = 1f;
            GetComponent<AudioSource>().Play();
        }
    }

    private void Play_run()
    {
        // Values 0 to 79 pass, so running plays slot 2 eight times in ten.
        if (UnityEngine.Random.Range(0, 100) < 80)
        {
            GetComponent<AudioSource>().clip = allosaurus_sfx[2];
            GetComponent<AudioSource>().volume = 1f;
            GetComponent<AudioSource>().Play();
        }
    }

    private void Play_hurt()
    {
        GetComponent<AudioSource>().clip = allosaurus_sfx[3];
        GetComponent<AudioSource>().volume = 1f;
        GetComponent<AudioSource>().Play();
    }

    private void Play_die()
    {
        GetComponent<AudioSource>().clip = allosaurus_sfx[0];
        GetComponent<AudioSource>().volume = 1f;
        GetComponent<AudioSource>().Play();
    }

    private void Play_jump()
    {
        GetComponent<AudioSource>().clip = allosaurus_sfx[1];
        GetComponent<AudioSource>().volume = 1f;
        GetComponent<AudioSource>().Play();
    }


    /// <summary>
    /// The two footstep clips sit in slots 6 and 7, so the array needs at least eight entries.
    /// </summary>
    private void step_01()
    {
        GetComponent<AudioSource>().clip = allosaurus_sfx[6];
        GetComponent<AudioSource>().volume = 1.0f;
        GetComponent<AudioSource>().Play();
    }

    private void step_02()
    {
        GetComponent<AudioSource>().clip = allosaurus_sfx[7];
        GetComponent<AudioSource>().volume = 1.0f;
        GetComponent<AudioSource>().Play();
    }

}
