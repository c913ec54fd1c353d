using UnityEngine;

public class enemy_time_manager : MonoBehaviour {

	public static float timer_static;
}
