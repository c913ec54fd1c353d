using UnityEngine;

// The REX's hit glow: each REX or spino hit (REX_GLOW) lights its glow for a moment.
// REX_PLOSION, a barrel blast near the REX, is simple_play_REX.rexplosion under the weapons' name:
// the blast reaches the REX once, as a hit does ("Continuar"), and the flag is cleared.
public class rex_glow : MonoBehaviour {

	public static bool REX_GLOW;
	public static bool REX_PLOSION { get { return simple_play_REX.rexplosion; } set { simple_play_REX.rexplosion = value; } }

	public GameObject glow;
	float glow_counter;

	void Update () {
		if (REX_PLOSION) {
			transform.root.SendMessage("Continuar");
			REX_PLOSION = false;
		}
		if (REX_GLOW) {
			REX_GLOW = false;
			glow.SetActive(true);
			glow_counter = 0;
		}
		if (glow.activeSelf) {
			glow_counter += Time.deltaTime;
			if (glow_counter > 0.2f) { glow.SetActive(false); }
		}
	}
}
