/*
 * Keeps the Slider on this same GameObject in step with the "sensitivity" pref, the key
 * sens_slider also uses, and shows no text.
 */
using UnityEngine;
using UnityEngine.UI;

public class sensitivity_settings : MonoBehaviour {
	private float sens_slider;
	private Slider slider_sens;
	
	private float previous_sens;

	// Use this for initialization
	void Start () {
	slider_sens=GetComponent<Slider>();
	
	// A stored 0 counts as unset and becomes 0.5.
	if(PlayerPrefs.GetFloat("sensitivity")==0){
	PlayerPrefs.SetFloat("sensitivity",0.5f);
	slider_sens.value=0.5f;
	previous_sens=0.5f;
	sens_slider=0.5f;
	}
	else
	{
	previous_sens=PlayerPrefs.GetFloat("sensitivity");
	slider_sens.value=PlayerPrefs.GetFloat("sensitivity");
	}
	}
	
	// Update is called once per frame
	void Update () {
	sens_slider=slider_sens.value;
	if(sens_slider!=previous_sens)
	{
	PlayerPrefs.SetFloat("sensitivity",sens_slider);
	}
	
	previous_sens=sens_slider;
	}
}
