using UnityEngine;

public class instersticial_ads : MonoBehaviour {

	public static bool instersticial_loaded;
}
