/*
 * Plays the piragira clip on this object's AudioSource when Play_Hunde is invoked by name.
 */
using UnityEngine;

public class events_piranha_circulos : MonoBehaviour
{

    public AudioClip piragira;
    
    void Start()
    {
        
    }

    void Play_Hunde()
    {
        GetComponent<AudioSource>().clip = piragira;
            GetComponent<AudioSource>().Play();
    }
}
