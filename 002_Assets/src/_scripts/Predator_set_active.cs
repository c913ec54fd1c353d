using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Needs an Animator on the same object. Start sets its "active" flag once.
/// </summary>
public class Predator_set_active : MonoBehaviour {

	// Use this for initialization
	void Start () {
		Animator Predator_anim;
		Predator_anim = this.GetComponent<Animator>();
		Predator_anim.SetBool("active",true);
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
