/*
 * Shows timed subtitle lines on this object's Text. Each line fades in when the rounded-up elapsed
 * second equals its trigger, and fades out two seconds before the next trigger.
 */
using UnityEngine;
using System.Collections.Generic;
using UnityEngine.UI;

public class subtitles_intro : MonoBehaviour {

	Text texto;
	public List<string> frases;
	public List<int> frase_trigger;
	int subtitle_counter;
	float sub_counter, text_alpha;


	// Use this for initialization
	void Start () {
		
		texto = this.gameObject.GetComponent<Text>();
	}
	
	// Update is called once per frame
	void Update () {

		sub_counter +=Time.deltaTime;
		// Ceil turns 2.3 s into 3, so a trigger of 3 covers (2, 3] s.
		subtitle_counter = Mathf.CeilToInt( sub_counter );
		
		texto.color = new Color(1,1,1,text_alpha);

		for (int i=0;i<frases.Count-1;i++){

		if(subtitle_counter == frase_trigger[i]){
			texto.text = frases[i];
			text_alpha = text_alpha+(Time.deltaTime*2);
		}
		if(subtitle_counter == frase_trigger[i+1]-2){text_alpha = text_alpha-(Time.deltaTime*2);}

		}
	}

	void FadeInSub(){}

	void FadeOutSub (){}
}
