using UnityEngine;

// The menu's armoury: after a weapon is bought, the best weapon owned ("WEAPON_02", "WEAPON_03")
// becomes the one taken into the stages ("current_weapon": 1 shotgun, 2 MSBS, 3 M1).
public class menu_refresh_weapons : MonoBehaviour {

	void set_weapon_by_playerprefs () {
		int weapon = 1;
		if (PlayerPrefs.GetInt("WEAPON_02") == 1) { weapon = 2; }
		if (PlayerPrefs.GetInt("WEAPON_03") == 1) { weapon = 3; }
		PlayerPrefs.SetInt("current_weapon", weapon);
	}
}
