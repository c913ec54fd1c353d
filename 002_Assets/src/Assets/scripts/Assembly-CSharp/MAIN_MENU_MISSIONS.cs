using Hellmade.Net;
using UnityEngine;

// The main menu's missions manager: its statics carry across scenes, and its connection check
// tells the menu (crates, missions, score) whether the player is online.
public class MAIN_MENU_MISSIONS : MonoBehaviour {

	public static bool back_from_intro;         // set by View_Intro, read when the menu comes back
	public static bool back_from_game;          // set by the stage, read when the menu comes back
	public static bool menu_missions_manda;     // true = stage launched from the missions menu, false = test scene mode
	public static bool internet_OK;

	void Start () {
		menu_missions_manda = true;
		internet_OK = false;
		EazyNetChecker.UseGoogle204Method();
		EazyNetChecker.StartConnectionCheck();
		EazyNetChecker.OnCheckFinished += OnNetCheckFinished;
	}

	void OnNetCheckFinished () {
		EazyNetChecker.OnCheckFinished -= OnNetCheckFinished;
		internet_OK = EazyNetChecker.Status == NetStatus.Connected;
		PlayerPrefs.SetInt("offline_mode", internet_OK ? 0 : 1);
	}
}
