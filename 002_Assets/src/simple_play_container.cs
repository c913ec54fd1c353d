/*
 * Plays four sounds through the object's AudioSource, each method loading a fixed slot of
 * container_sfx and setting the volume. The first two play at 0.6 and the third and the roar at
 * full volume. Because every method sets the volume itself, a quiet clip does not leave the source
 * quiet for the next one. At least four clips are needed.
 */
using UnityEngine;

public class simple_play_container : MonoBehaviour {
    public AudioClip[] container_sfx;


    void Start()
    {
    }

    void Play_first()
    {


        GetComponent<AudioSource>().clip = this.container_sfx [0];
        GetComponent<AudioSource>().volume = 0.6f;
        GetComponent<AudioSource>().Play();
    }

    void Play_second()
    {

        GetComponent<AudioSource>().clip = this.container_sfx [1];
        GetComponent<AudioSource>().volume = 0.6f;
        GetComponent<AudioSource>().Play();
    }

    void Play_third()
    {

        GetComponent<AudioSource>().clip = this.container_sfx [2];
        GetComponent<AudioSource>().volume = 1f;
        GetComponent<AudioSource>().Play();
    }

    void Play_roar_container()
    {

        GetComponent<AudioSource>().clip = this.container_sfx [3];
        GetComponent<AudioSource>().volume = 1f;
        GetComponent<AudioSource>().Play();
    }

}
