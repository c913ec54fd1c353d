using UnityEngine;

public class FINAL_GAME_MANAGER : MonoBehaviour {

	public static int Forzar_LANGUAGE = -1;     // -1 = language not forced
}
