/*
 * Bobs this transform up and sideways using frequencies read each frame from the Animator floats
 * freq and freq_side. The amplitudes are chosen by how high freq is.
 */
using UnityEngine;
 
public class noise_Y_run : MonoBehaviour
{
    public Animator FREQUENCY_ANIM;
    float ampli_anterior;
    public float amplitude = 0.2f;		
    public float amplitude_side = 0.1f;

    public float frequency = 0.20f;			
    public float frequency_side = 0.50f;
    float ampli_side_hit = 2;
    void Start()
    {
 
    }
 
    void Update()
    {
        frequency = FREQUENCY_ANIM.GetFloat("freq");
        frequency_side = FREQUENCY_ANIM.GetFloat("freq_side");


        // When freq is above 2, vertical amplitude is 0.5, and sideways amplitude starts at 2 and
        // drops by 0.5 per second until it passes 0.1. Otherwise both amplitudes are 0.1 and the
        // sideways value is reset to 2.
        if (frequency > 2)
        {
            amplitude = 0.5f;
            amplitude_side = ampli_side_hit;

            if (ampli_side_hit > 0.1)
            {
                ampli_side_hit -= (Time.deltaTime/2);
            }
        }
        else
        {
            amplitude = 0.1f;
            amplitude_side = 0.1f;
            ampli_side_hit = 2;

            // Below 0.7, both amplitudes become freq/4 and both frequencies are fixed at 0.3; for
            // example, freq 0.4 gives an amplitude of 0.1.
            if (frequency < 0.7f)
            {
                amplitude = frequency/4;
                amplitude_side = frequency/4;
                
                frequency = 0.3f;               
                frequency_side = 0.3f;
            }
        }

        // A negative amplitude, which a negative freq produces, is replaced by the previous
        // frame's amplitude on both axes.
        if (amplitude < 0) {

            amplitude = ampli_anterior;
            amplitude_side = ampli_anterior;
        }
        ampli_anterior = amplitude;

        // Each step is the change in amplitude times sin(2πft) since the last frame. While the
        // values stay steady, these steps add up to a bounded oscillation instead of a drift.
        this.transform.position += amplitude * (Mathf.Sin(2 * Mathf.PI * frequency * Time.time) -  Mathf.Sin(2 * Mathf.PI * frequency * (Time.time - Time.deltaTime))) * transform.up;
        this.transform.position += amplitude_side * (Mathf.Sin(2 * Mathf.PI * frequency_side * Time.time) - Mathf.Sin(2 * Mathf.PI * frequency_side * (Time.time - Time.deltaTime))) * transform.right;
    }

 
    
}
