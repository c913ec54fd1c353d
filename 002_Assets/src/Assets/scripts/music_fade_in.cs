/*
 * After start_fading seconds, raises this object's AudioSource volume by 1/approxSecondsToFade per
 * second until it reaches max_volume, then removes this component. With the defaults, volume goes
 * from 0 to 1 over about 5 seconds after a 1.5 second wait.
 */
using UnityEngine;

public class music_fade_in : MonoBehaviour
{

    public float approxSecondsToFade = 5; //the times here are approximate, might fade at 4.999 seconds
    float counter = 0;
    public float max_volume = 1;
    public float start_fading = 1.5f;
    void Update()
    {
        counter += Time.deltaTime;
        if (GetComponent<AudioSource>().volume < max_volume)
        {
            if (counter > start_fading)
            {
                GetComponent<AudioSource>().volume += Time.deltaTime / approxSecondsToFade;
            }
        }
        else
        {
            Destroy(this);
        }
    }

}
