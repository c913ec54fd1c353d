using UnityEngine;

public class MAIN_MENU_MISSIONS : MonoBehaviour {

	public static bool back_from_intro;
	public static bool back_from_game;
	public static bool menu_missions_manda;     // true = stage launched from the missions menu, false = test scene mode
	public static bool internet_OK;
}
