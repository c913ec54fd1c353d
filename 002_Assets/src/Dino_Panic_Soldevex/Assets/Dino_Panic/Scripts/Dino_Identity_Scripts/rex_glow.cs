using UnityEngine;

public class rex_glow : MonoBehaviour {

	public static bool REX_GLOW;
	public static bool REX_PLOSION;
}
