using UnityEngine;

public class REX_Fighting_Manager : MonoBehaviour {

	public static bool rexdie;
	public static float duracion_partida_rex;
}
