using UnityEngine;

public class blood_corner_on : MonoBehaviour {

	public static bool player_been_hit;
	public static bool player_death;
}
