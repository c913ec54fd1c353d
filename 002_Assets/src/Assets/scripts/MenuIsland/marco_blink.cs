/*
 * Flashes and shrinks a UI Image for about 0.3 seconds after it becomes enabled: each frame in
 * that window flips its alpha between 0 and 1 while the scale falls from 1.3 toward 1. After that,
 * the image stays fully opaque.
 */
using UnityEngine;
using UnityEngine.UI;


public class marco_blink : MonoBehaviour {

    Image img; 
    bool toggle_blink;
    float count=0;

    float scale_img=1.3f;
    float incr=2;

    float blink_alpha = 1;
    void Start()
    {
        toggle_blink = true;
        img = GetComponent<Image>();
        count = 0;
        blink_alpha = 1;
        scale_img = 1.3f;
        incr = 2;
    }
	
	void Update () {
        if (count < 0.3) {
			if (scale_img > 1){
				scale_img -= Time.deltaTime * incr;
			}else{
				scale_img = 1;
			}
			incr -= Time.deltaTime/incr;
			
            count += Time.deltaTime;
            if (toggle_blink)
            {
                blink_alpha = 0;
                toggle_blink = false;
            }
            else
            {
                blink_alpha = 1;
                toggle_blink = true;
            }
        }
        else
        {
            blink_alpha = 1;
        }
        img.color = new Color(1, 1, 1, blink_alpha);
		img.transform.localScale = new Vector3(scale_img,scale_img,scale_img);
    }

    void OnEnable()
    {
        // Calling Start again resets the counter, scale and shrink speed, so every re-enable
        // replays the effect from the start.
        Start();
    }
}
