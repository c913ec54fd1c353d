/*
 * Bobs this transform with the same per-frame sine-difference steps, as a vertical wave and a
 * sideways wave. The vertical frequency is taken from the Animator float freq.
 */
using UnityEngine;
 
public class noise_copter : MonoBehaviour
{
 
    public float amplitude = 0.2f;
    public float amplitude_side = 0.1f;

    public float frequency = 0.20f;
    public float frequency_side = 0.50f;

    public Animator FREQUENCY_ANIM;
    
    void Start()
    {
 
    }
 
    void Update()
    {


        frequency = FREQUENCY_ANIM.GetFloat("freq");
        // Amplitude jitters by up to 0.01 per frame only while it is strictly between 0.05 and
        // 0.1; the default of 0.2 is outside that band.
        if (amplitude > 0.05f && amplitude < 0.1f)
        {
            amplitude += Random.Range(-0.01f, 0.01f);
        }
 

        this.transform.position += amplitude * (Mathf.Sin(2 * Mathf.PI * frequency * Time.time)  - Mathf.Sin(2 * Mathf.PI * frequency * (Time.time - Time.deltaTime))) * transform.up;
        this.transform.position += amplitude_side * (Mathf.Sin(2 * Mathf.PI * frequency_side * Time.time) - Mathf.Sin(2 * Mathf.PI * frequency_side * (Time.time - Time.deltaTime))) * transform.right;
    }

    
}
