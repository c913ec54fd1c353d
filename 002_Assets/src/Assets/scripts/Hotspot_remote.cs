/*
 * Scales this object up each frame from 0.05 at a growing rate. Once the scale passes 0.4 it makes
 * its own button non-interactable, resets, fires the Disabled and Pressed triggers and clicks
 * Hot_op_but in code. Enabling or disabling the component restarts the growth.
 */
using UnityEngine;
using UnityEngine.UI;

public class Hotspot_remote : MonoBehaviour {

    public Button Hot_remote_but;
    public Animator hot_remote_anim;

    public Button Hot_op_but;
    public Animator Hotspot_op;

    float increment = 0f;
    Vector3 scale_hot;
    float scale_counter = 0.05f;

    void Start()
    {
        scale_counter = 0.05f;
    }

    void Update () {
        scale_hot = new Vector3(scale_counter, scale_counter, scale_counter);
        this.transform.localScale = scale_hot;

        // Dispara las funciones de la nave
        if (scale_counter > 0.4)
        {
            Hot_remote_but.interactable = false;
            scale_counter = 0.05f;
            increment = 0f;
            hot_remote_anim.SetTrigger("Disabled");
            Hotspot_op.SetTrigger("Pressed");
            Hot_op_but.onClick.Invoke();
        }

        if (scale_counter < 0.5)
        {
            // increment grows by the same step that it adds, so the scale rises roughly with the
            // square of elapsed frames. At 60 fps each step is about 0.000083, and 0.4 is passed
            // after about 92 frames, near 1.5 s.
            scale_counter += Time.deltaTime / 200 + increment;
            increment += Time.deltaTime / 200;
        }
    }

    void OnDisable()
    {
        Hot_remote_but.interactable = false;
        scale_counter = 0.05f;
        increment = 0f;
    }

    void OnEnable()
    {
        Hot_remote_but.interactable = true;
        scale_counter = 0.05f;
        increment = 0f;
    }
}
