/*
 * Now and then plays a random clip from dino_menu_sfx at a random volume between 0.4 and 1, but
 * only while the source is silent.
 */
using System;
using UnityEngine;

public class simple_DINO_MENU : MonoBehaviour
{
    public AudioClip[] dino_menu_sfx;
    private int sfx;
    // Start is called before the first frame update
    void Start()
    {
        sfx = dino_menu_sfx.Length;

    }
    private void Update()
    {

        // At 60 frames per second the 0.0005 chance fires about once every 33 seconds of silence.
        if (UnityEngine.Random.Range(0.0f, 1.0f) <0.0005f && !GetComponent<AudioSource>().isPlaying)
        {
            // The integer Range excludes its upper bound, so n runs from 0 to Length-1, and the
            // array must hold at least one clip.
            int n = UnityEngine.Random.Range(0, sfx);
            GetComponent<AudioSource>().clip = dino_menu_sfx[n];
            GetComponent<AudioSource>().volume = UnityEngine.Random.Range(0.4f, 1.0f);
            GetComponent<AudioSource>().Play();
        }
    }
}
