/*
 * Cycles three piramenu objects on a timer, showing one at a time; OnEnable restarts the cycle
 * with all of them hidden.
 */
using UnityEngine;


public class pira_menu_manager : MonoBehaviour {
	public GameObject[] piramenu;
	private int pira_index;
	private float picounter;

	void OnEnable () {
		picounter=3;
		pira_index=0;
		Start();
	}
	
	private void piranext(){
		piramenu[0].SetActive(false);
		piramenu[1].SetActive(false);
		piramenu[2].SetActive(false);
		pira_index++;
		if(pira_index==3){
		pira_index=0;
		}
		piramenu[pira_index].SetActive(true);
	
	}
	void Start () {
	
	piramenu[0].SetActive(false);
	piramenu[1].SetActive(false);
	piramenu[2].SetActive(false);

	}
	
	// Update is called once per frame
	void Update () {
	// The counter starts at 3 with index 0, so after about 1 s index 1 shows. Index 2 shows past
	// 10, and past 17 the counter resets and index 0 shows.
	picounter+=Time.deltaTime;
	
	if(pira_index==0 && picounter>4){
	
	piranext();
	
	}
	if(pira_index==1 && picounter>10){
	
	piranext();
	
	}
	if(pira_index==2 && picounter>17){
	picounter=0;
	piranext();
	
	}
	
	}
}
