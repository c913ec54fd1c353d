/*
 * Drives a two-sprite marker that sits beside target toward lookat, with lookat's facing. It
 * shrinks, fades in, then blinks its main sprite and two Text labels until duration has passed.
 * After one second a spin phase turns the main sprite and shrinks spriteRend2 at a speed that
 * rises and then falls. OnEnable resets every counter through Re_Start, and OnDisable turns the
 * labels back on.
 */
using UnityEngine;
using UnityEngine.UI;

public class look_at_menu_island : MonoBehaviour
{
    public GameObject lookat;
    public Transform target;

    public float target_size = 3, duration = 9, final_size = 0.5f, target_separacion = 3;

    private float blink, increment, scaler, start_counter;
    private bool blink_on = true;

    public Text texto;
    public Text value;
    public SpriteRenderer spriteRenderer;
    public SpriteRenderer spriteRend2;

    private Color A = Color.white;
    private float counter_dur, final_size_fixed, start_fading_alpha, rotate_2nd_count = 1, rotate_2nd_reset, rotate_2nd_total;
    public float secondaty_size;


    void Start()
    {
        final_size_fixed = final_size;
        A.a = 0;
        spriteRend2.transform.localScale = new Vector3(secondaty_size, secondaty_size, secondaty_size);
    }
    private void Re_Start()
    {
        rotate_2nd_count = 1;
        rotate_2nd_reset = 0;
        rotate_2nd_total = 0;
        start_fading_alpha = 0;
        counter_dur = 0;
        increment = 0;
        A.a = 0;
        blink = 0;
        blink_on = true;
        start_counter = 0;
        spriteRenderer.color = A;
        spriteRend2.color = A;
        transform.localScale = new Vector3(target_size, target_size, target_size);
        spriteRend2.transform.localScale = new Vector3(secondaty_size, secondaty_size, secondaty_size);
    }

    void LateUpdate()
    {
        rotate_2nd_reset += Time.deltaTime;
        // rotate_2nd_count grows until the total reaches 45 and then falls, so the spin eases up
        // and back down until 90. At count 1 the fourth power is 1, giving 100 per second of turn
        // and 0.5 per second of shrink.
        if (rotate_2nd_reset > 1 && rotate_2nd_total < 90)
        {


            if (rotate_2nd_total < 45)
            {
                rotate_2nd_count += Time.deltaTime;
            }                
            else 
            {                
                rotate_2nd_count -= Time.deltaTime;
            }
            float increm = Mathf.Pow(rotate_2nd_count, 4);
            // The check runs before this add, so the last step can carry the total past 90.
            rotate_2nd_total += increm * Time.deltaTime * 100;

            spriteRend2.transform.localScale -= new Vector3((increm / 2) * Time.deltaTime, (increm / 2) * Time.deltaTime, 0);
            spriteRenderer.transform.localRotation = Quaternion.Euler(new Vector3(spriteRenderer.transform.rotation.x, spriteRenderer.transform.rotation.y, spriteRenderer.transform.rotation.z + rotate_2nd_total));

        }





        start_fading_alpha += Time.deltaTime;
        counter_dur += Time.deltaTime;
        transform.position = Vector3.MoveTowards(target.transform.position, lookat.transform.position, target_separacion);
        transform.LookAt(transform.position + lookat.transform.rotation * Vector3.forward,lookat.transform.rotation * Vector3.up);

        // increment rises 1 per second and is itself the shrink rate, so the scale goes from 3 to
        // 0.5 in about 2.2 s, while spriteRend2 loses 3 per second in x and y.
        scaler = Time.deltaTime * increment;
        if (transform.localScale.x > final_size)
        {
            transform.localScale -= new Vector3(scaler, scaler, scaler);
            spriteRend2.transform.localScale -= new Vector3(Time.deltaTime * 3, Time.deltaTime * 3, 0);
        } else
        {
            transform.localScale = new Vector3(final_size_fixed, final_size_fixed, final_size_fixed);
        }
        start_counter += Time.deltaTime;
        increment += Time.deltaTime * 1;

        // Alpha gains 2 per second from 0.2 s to 3 s, so it climbs well past 1 before the first
        // blink resets it.
        if (start_counter < 3 && start_fading_alpha > 0.2)
        {
            A.a += Time.deltaTime * 2;
        }
        if(start_counter > 3)
        {
            blink += Time.deltaTime;
        }
        // blink_on starts true, so the first toggle, at about 3.3 s, hides the labels and the main
        // sprite.
        if(blink > 0.3f && blink_on)
        {
            blink = 0;
            texto.enabled = false;
            value.enabled = false;
            blink_on = false;
            A.a = 0;
        }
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
        // Between 3 and 4.5 s, spriteRend2 keeps the alpha it had when the fade ended. It only
        // joins the blinking after that.
        if (start_counter < 3 || start_counter > 4.5)
        {
            spriteRend2.color = A;
        }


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
