/*
 * Holds one static Input_Type number, zero until a script sets it.
 */
using UnityEngine;

public class Game_Manager : MonoBehaviour {

	public static int Input_Type;
}
