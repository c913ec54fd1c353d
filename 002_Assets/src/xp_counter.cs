using UnityEngine;

// The player's experience: SCORE hands on each mission's share of the bar ("xp_changed");
// when the bar fills, the player's level ("level_game", which the missions ask for) goes up.
public class xp_counter : MonoBehaviour {

	void xp_changed (float xp_share) {
		float xp = PlayerPrefs.GetFloat("xp_game") + xp_share;
		if (xp >= 1f) {
			xp -= 1f;
			PlayerPrefs.SetInt("level_game", PlayerPrefs.GetInt("level_game") + 1);
		}
		PlayerPrefs.SetFloat("xp_game", xp);
	}
}
