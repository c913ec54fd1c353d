/*
 * Sets up a fixed save state: it hides game_setup, wipes every PlayerPrefs key, and writes player
 * names, per-level high scores, high-score owners, stars, player levels and campaign flags, with
 * player 2 selected.
 */
using UnityEngine;

public class reset_jungle_fortress : MonoBehaviour {
	public GameObject game_setup;

	// Use this for initialization
	void Start () {
		game_setup.SetActive(false);
		

		// DeleteAll removes every key, so keys not rewritten below, such as "LANGUAGE" or
		// "current_weapon", read back as their defaults afterwards.
		PlayerPrefs.DeleteAll();
		PlayerPrefs.SetString("P1name","JUGADOR 1");
		PlayerPrefs.SetString("P2name","JUGADOR 2");
		PlayerPrefs.SetString("P3name","JUGADOR 3");
		PlayerPrefs.SetInt("L1HI", 4800);
		PlayerPrefs.SetInt("L2HI", 0);
		PlayerPrefs.SetInt("L3HI", 0);
		PlayerPrefs.SetInt("L4HI", 0);
		PlayerPrefs.SetInt("L5HI", 9000);
		PlayerPrefs.SetInt("L1HIname", 1);
		PlayerPrefs.SetInt("L2HIname", 2);
		PlayerPrefs.SetInt("L3HIname", 1);
		PlayerPrefs.SetInt("L4HIname", 1);
		PlayerPrefs.SetInt("L5HIname", 1);
		PlayerPrefs.SetInt("L1stars", 1);
		PlayerPrefs.SetInt("L2stars", 2);
		PlayerPrefs.SetInt("L3stars", 3);
		PlayerPrefs.SetInt("L4stars", 4);
		PlayerPrefs.SetInt("L5stars", 3);
		// These feed the "P"+CurrentPlayer+"level" lookup in player_run_walk, so with
		// CurrentPlayer 2 the game sees level 2.
		PlayerPrefs.SetInt("P1level", 5);
		PlayerPrefs.SetInt("P2level", 2);
		PlayerPrefs.SetInt("P3level", 0);
		PlayerPrefs.SetInt("P1campaign_started", 1);
		PlayerPrefs.SetInt("P2campaign_started", 1);
		PlayerPrefs.SetInt("P3campaign_started", 0);
		PlayerPrefs.SetInt("CurrentPlayer",2);

	}
}
