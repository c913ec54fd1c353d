using UnityEngine;

public class reset_data : MonoBehaviour {

	// Use this for initialization
	void Awake () {
		PlayerPrefs.SetString("P1name","PLAYER 1");
		PlayerPrefs.SetString("P2name","PLAYER 2");
		PlayerPrefs.SetString("P3name","PLAYER 3");


	}
	
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
