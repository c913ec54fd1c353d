/*
 * Holds a sprite a set distance from target toward the lookat object, turned to match lookat's
 * facing. It shrinks the sprite, fades it in, then blinks it together with two Text labels until
 * duration has passed. OnEnable restarts the sequence and OnDisable turns the labels back on.
 */
using UnityEngine;
using UnityEngine.UI;


public class Lookat_menu_island_armored : MonoBehaviour
{

    public GameObject lookat;
    public Transform target;
    private float blink, increment, scaler, start_counter;

    public float target_size = 3, duration = 9, final_size = 0.5f, target_separacion = 4;
    private bool blink_on = true;

    public Text texto;
    public Text value;
    private SpriteRenderer spriteRenderer;
    private Vector3 original_scale;
    private Color A = Color.white;
    /// <summary>
    /// final_size_fixed is copied once in Start, so the snap size ignores later edits to final_size
    /// while the shrink test still uses them.
    /// </summary>
    private float counter_dur, final_size_fixed;
    void Start()
    {
        A.a = 0;
        spriteRenderer = GetComponent<SpriteRenderer>();
        final_size_fixed = final_size;
    }
    private void Re_Start()
    {
        counter_dur = 0;
        increment = 0;
        A.a = 0;
        blink = 0;
        blink_on = false;
        start_counter = 0;
        spriteRenderer = GetComponent<SpriteRenderer>();
        transform.localScale = new Vector3(target_size, target_size, target_size);
    }
    void LateUpdate()
    {
        counter_dur += Time.deltaTime;
        // MoveTowards caps the step at target_separacion, so the sprite sits that far from target
        // on the line to lookat, or on lookat when they are closer.
        transform.position = Vector3.MoveTowards(target.transform.position, lookat.transform.position, target_separacion);
        transform.LookAt(transform.position + lookat.transform.rotation* Vector3.forward,lookat.transform.rotation * Vector3.up);

        // The shrink rate is 2 + increment per second, and increment climbs 10 per second, so
        // going from size 3 to 0.5 takes about 0.54 s.
        scaler = Time.deltaTime * (2+ increment);
        if (transform.localScale.x > final_size)
        {
            transform.localScale -= new Vector3(scaler, scaler, scaler);
        } else
        {
            transform.localScale = new Vector3(final_size_fixed, final_size_fixed, final_size_fixed);
        }
        start_counter += Time.deltaTime;
        increment += Time.deltaTime * 10;

        if (start_counter < 0.5)
        {
            A.a += Time.deltaTime * 2;
        }
        if(start_counter > 0.5)
        {
            blink += Time.deltaTime;
        }
        // blink_on starts false here, so the first toggle, 0.3 s after the fade, shows the labels
        // at full alpha.
        if(blink > 0.3f && blink_on)
        {
            blink = 0;
            texto.enabled = false;
            value.enabled = false;
            blink_on = false;
            A.a = 0;
        }
        // This runs after the hide step, so past duration the labels stay on while the sprite ends
        // at alpha 0.
        if (counter_dur > duration)
        {
            texto.enabled = true;
            value.enabled = true;
        }
        if (blink > 0.3f && !blink_on && counter_dur < duration)
        {
            blink = 0;
            texto.enabled = true;
            value.enabled = true;
            blink_on = true;
            A.a = 1;
        }

        spriteRenderer.color = A;
    }
    void OnEnable() 
    {
        Re_Start();
    }
    void OnDisable()
    {
        if (texto != null)
        {
            texto.enabled = true;
        }
        if (value != null)
        {
            value.enabled = true;
        }

    }
}
