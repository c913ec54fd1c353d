/*
 * Clears the high score, high-score owner and stars for levels 1 to 5. Player names, levels and
 * every other key are left as they are.
 */
using UnityEngine;

public class reset_scores : MonoBehaviour {

	/// <summary>
	/// Runs in Awake, so these scores are already zero before any Start in the scene reads them.
	/// </summary>
	void Awake () {
		PlayerPrefs.SetInt("L1HI",0);
		PlayerPrefs.SetInt("L2HI",0);
		PlayerPrefs.SetInt("L3HI",0);
		PlayerPrefs.SetInt("L4HI",0);
		PlayerPrefs.SetInt("L5HI",0);
		PlayerPrefs.SetInt("L1HIname",0);
		PlayerPrefs.SetInt("L2HIname",0);
		PlayerPrefs.SetInt("L3HIname",0);
		PlayerPrefs.SetInt("L4HIname",0);
		PlayerPrefs.SetInt("L5HIname",0);
		PlayerPrefs.SetInt("L1stars",0);
		PlayerPrefs.SetInt("L2stars",0);
		PlayerPrefs.SetInt("L3stars",0);
		PlayerPrefs.SetInt("L4stars",0);
		PlayerPrefs.SetInt("L5stars",0);
	}
	

	// Update is called once per frame
	void Update () {
	
	}
}
