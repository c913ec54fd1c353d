using UnityEngine;

// The wave's timer: how long the player has lasted in the current wave, until game over (stage_manager saves it
// against the wave's length when the results are kept).
public class enemy_time_manager : MonoBehaviour {

	public static float timer_static;
	int wave;

	void Start () {
		timer_static = 0;
		wave = stage_manager.wave_n;
	}

	void Update () {
		if (wave != stage_manager.wave_n) {
			wave = stage_manager.wave_n;
			timer_static = 0;
		}
		if (!stage_manager.GAMEOVER_ON) { timer_static += Time.deltaTime; }
	}
}
