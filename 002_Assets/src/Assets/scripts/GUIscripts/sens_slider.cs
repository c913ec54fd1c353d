/*
 * Links a slider to the saved sensitivity, restoring it in Awake and writing each change back in
 * Update.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;
using UnityEngine.SceneManagement;
public class sens_slider : MonoBehaviour {
private float sens_slide;
public Slider slider_sens;
private float forcetouch;
public Text sens_text;
public Text touch_pos_magnitude;
private float previous_sens;



void Awake(){

print(slider_sens.value);
print(PlayerPrefs.GetFloat("sensitivity"));

// A stored 0 is treated as unset and replaced by 0.5.
if(PlayerPrefs.GetFloat("sensitivity")==0){
PlayerPrefs.SetFloat("sensitivity",0.5f);
slider_sens.value=0.5f;
previous_sens=0.5f;
sens_slide=0.5f;
}
else
{
previous_sens=PlayerPrefs.GetFloat("sensitivity");
slider_sens.value=PlayerPrefs.GetFloat("sensitivity");
}
}

void Update () {
	sens_slide=slider_sens.value;
	
	if(sens_slide!=previous_sens)
	{
	print(sens_slide);
	PlayerPrefs.SetFloat("sensitivity",sens_slide);
	}
	
	previous_sens=sens_slide;
	
	// The value is scaled by 50 and rounded up: 0.5 shows 25.
	sens_text.text=Mathf.CeilToInt(sens_slide*50).ToString();
	
	touch_pos_magnitude.text=forcetouch.ToString("0");
}
}
