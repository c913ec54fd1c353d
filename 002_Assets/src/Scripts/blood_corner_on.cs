using UnityEngine;

// The player's hits and death: a dinosaur's contact shows the blood in the corners of the view and
// takes a life; an empty health bar or the last life lost ends the game (stage_manager.GAMEOVER_ON).
public class blood_corner_on : MonoBehaviour {

	public static bool player_been_hit;
	public static bool player_death;

	public GameObject blood_corner;
	float blood_counter;

	void Start () {
		player_been_hit = false;
		player_death = false;
		stage_manager.GAMEOVER_ON = false;
	}

	void Update () {
		if (player_been_hit) {
			player_been_hit = false;
			blood_corner.SetActive(true);
			blood_counter = 0;
			stage_manager.lives_n--;
			if (stage_manager.lives_n <= 0) { player_death = true; }
		}

		if (blood_corner.activeSelf) {
			blood_counter += Time.deltaTime;
			if (blood_counter > 1f) { blood_corner.SetActive(false); }
		}

		if (player_death) {
			player_death = false;
			stage_manager.GAMEOVER_ON = true;
		}
	}
}
