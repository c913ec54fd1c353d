/*
 * Each parameterless method sets the object's AudioSource to one clip of intro_rex_kaput_dinos,
 * indices 0 to 3, and plays it. Volume rises from 0.15 to 0.4 across those indices. The array
 * needs at least four entries.
 */
using UnityEngine;


public class Intro_REX_muerte_dinos : MonoBehaviour {


    public AudioClip[] intro_rex_kaput_dinos;


    // Use this for initialization
    void Start () {
    }

    // Mision 1 - compsognathus

    // Intro_rex_muere_11m01_door_open_trimmed
    void Muere_compsog1()
    {
        // The clip is assigned before Play, so the new clip starts from its beginning. This
        // requires an AudioSource on this GameObject.
        GetComponent<AudioSource>().clip = intro_rex_kaput_dinos[0];
        GetComponent<AudioSource>().volume = 0.15f;
        GetComponent<AudioSource>().Play();
    }

    // Mision 2 - raptor

    // Intro_rex_muere_21m02_raptor1_trimmed
    void Muere_raptor1()
    {
        GetComponent<AudioSource>().clip = intro_rex_kaput_dinos[1];
        GetComponent<AudioSource>().volume = 0.2f;
        GetComponent<AudioSource>().Play();
    }
    // Mision 3 - compsognathus

    // Intro_rex_muere_31m03_compsog1_trimmed
    void Muere_compsog2()
    {
        GetComponent<AudioSource>().clip = intro_rex_kaput_dinos[2];
        GetComponent<AudioSource>().volume = 0.3f;
        GetComponent<AudioSource>().Play();
    }
    // Mision 4 - compsognathus

    // Intro_rex_muere_41m04_compsog2_trimmed
    void Muere_compsog3()
    {
        GetComponent<AudioSource>().clip = intro_rex_kaput_dinos[3];
        GetComponent<AudioSource>().volume = 0.4f;
        GetComponent<AudioSource>().Play();
    }
}
