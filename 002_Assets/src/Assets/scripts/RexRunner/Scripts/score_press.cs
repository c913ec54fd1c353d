/*
 * Hides a Text label when the component is enabled, waits three seconds, then pulses the label's
 * alpha in and out for as long as it stays enabled.
 */
using UnityEngine;
using UnityEngine.UI;

public class score_press : MonoBehaviour
{

    private Text press;
    private float trans;
    private Color A = Color.white;
    private bool blink_trans;
    private float timing;
    private bool go_blink;


    /// <summary>
    /// Each enable restarts the three-second wait from a fully transparent label.
    /// </summary>
    void OnEnable()
    {
        timing = 0.0f;
        go_blink = false;
        trans = 0;
        A.a = 0;
        press = GetComponent<Text>();
        press.color = A;
        blink_trans = true;
    }

    // Update is called once per frame
    void Update()
    {
        timing = timing + Time.deltaTime;

        if (timing > 3)
        {
            go_blink = true;
        }
        // Alpha moves at 2 per second, so fading from 0 to 1 takes about half a second and a full
        // pulse about one second. trans can pass 1 or drop below 0 by one frame's step before the
        // direction flips.
        if (blink_trans == true && go_blink == true)
        {
            trans = trans + Time.deltaTime * 2.0f;
            if (trans > 1.0f)
            {
                blink_trans = false;
            }
        }
        if (blink_trans == false && go_blink == true)
        {
            trans = trans - Time.deltaTime * 2.0f;
            if (trans < 0)
            {
                blink_trans = true;
            }
        }
        A.a = trans;
        press.color = A;
    }
}
