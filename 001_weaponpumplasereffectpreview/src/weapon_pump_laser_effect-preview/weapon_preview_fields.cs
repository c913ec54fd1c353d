using UnityEngine;

public partial class weapon_preview : MonoBehaviour {

	public GameObject target;           // the gun with its legacy Animation
	public AnimationClip[] pumplist;    // the pump clips that fire() plays in turn (two)
	public int pumpnumber;
	public bool drawed;
	public bool playerview;
	public bool zoomIn;
	public bool zoomStart;
	public bool unZoom;
}
