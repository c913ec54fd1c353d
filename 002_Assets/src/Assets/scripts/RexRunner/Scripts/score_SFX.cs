/*
 * Plays one of seven score-screen sound effects on the AudioSource attached to the same
 * GameObject. Each private method puts a fixed slot of score_sfx on that source, sets full volume
 * and starts it. A new call therefore restarts the source and cuts off whatever clip it was
 * playing.
 */
using UnityEngine;

public class score_SFX : MonoBehaviour
{
    /// <summary>
    /// Slot order matters: indices 0 to 6 map to appear, star, level, completed, points, tiky and
    /// swoosh_suave, so the array needs at least seven clips.
    /// </summary>
    public AudioClip[] score_sfx;
    // Start is called before the first frame update
    void Start()
    {

    }

    private void Play_appear()
    {
        GetComponent<AudioSource>().clip = score_sfx[0];
        GetComponent<AudioSource>().volume = 1.0f;
        GetComponent<AudioSource>().Play();
    }
    private void Play_star()
    {
        GetComponent<AudioSource>().clip = score_sfx[1];
        GetComponent<AudioSource>().volume = 1.0f;
        GetComponent<AudioSource>().Play();
    }
    private void Play_level()
    {
        GetComponent<AudioSource>().clip = score_sfx[2];
        GetComponent<AudioSource>().volume = 1.0f;
        GetComponent<AudioSource>().Play();
    }
    private void Play_completed()
    {
        GetComponent<AudioSource>().clip = score_sfx[3];
        GetComponent<AudioSource>().volume = 1.0f;
        GetComponent<AudioSource>().Play();
    }
    private void Play_points()
    {
        GetComponent<AudioSource>().clip = score_sfx[4];
        GetComponent<AudioSource>().volume = 1.0f;
        GetComponent<AudioSource>().Play();
    }
    private void Play_tiky()
    {
        GetComponent<AudioSource>().clip = score_sfx[5];
        GetComponent<AudioSource>().volume = 1.0f;
        GetComponent<AudioSource>().Play();
    }
    private void swoosh_suave()
    {
        GetComponent<AudioSource>().clip = score_sfx[6];
        GetComponent<AudioSource>().volume = 1.0f;
        GetComponent<AudioSource>().Play();
    }
}
