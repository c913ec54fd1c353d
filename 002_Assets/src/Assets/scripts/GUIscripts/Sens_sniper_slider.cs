/*
 * Links a slider to the saved sniper sensitivity, restoring it in Awake and saving each change in
 * Update.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;
using UnityEngine.SceneManagement;
public class Sens_sniper_slider : MonoBehaviour {
private float sens_sniper_slide;
public Slider slider_sens;
private float forcetouch_sniper;
public Text sens_text;
public Text touch_pos_magnitude;
private float previous_sens;

private bool sniper_on;


void Awake(){

print(slider_sens.value);
print(PlayerPrefs.GetFloat("sensitivity_sniper"));

// A stored 0 counts as unset and becomes 0.5, so a slider left at 0 is reset on the next load.
if(PlayerPrefs.GetFloat("sensitivity_sniper")==0){
PlayerPrefs.SetFloat("sensitivity_sniper",0.5f);
slider_sens.value=0.5f;
previous_sens=0.5f;
sens_sniper_slide=0.5f;
}
else
{
previous_sens=PlayerPrefs.GetFloat("sensitivity_sniper");
slider_sens.value=PlayerPrefs.GetFloat("sensitivity_sniper");
}
}

void Update () {
	sens_sniper_slide=slider_sens.value;
	
	if(sens_sniper_slide!=previous_sens)
	{
	print(sens_sniper_slide);
	PlayerPrefs.SetFloat("sensitivity_sniper",sens_sniper_slide);
	}
	
	previous_sens=sens_sniper_slide;
	
	// The value is scaled by 50 and rounded up: 0.5 shows 25 and 0.51 shows 26.
	sens_text.text=Mathf.CeilToInt(sens_sniper_slide*50).ToString();
	
	touch_pos_magnitude.text=forcetouch_sniper.ToString("0");
}
}
