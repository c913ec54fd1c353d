using UnityEngine;

// The REX fight: how long it lasts until the REX dies (rexdie), saved by stage_manager for mission 10.
public class REX_Fighting_Manager : MonoBehaviour {

	public static bool rexdie;
	public static float duracion_partida_rex;

	void Start () {
		rexdie = false;
		duracion_partida_rex = 0;
	}

	void Update () {
		if (!rexdie) { duracion_partida_rex += Time.deltaTime; }
	}
}
