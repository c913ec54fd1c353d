/*
 * Sets single bool parameters on the rex Animator without clearing the others, and toggles two
 * target objects while recording the last enabled leg in the static simple_play_REX.legleft.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class events_REX : MonoBehaviour {

    public Animator rex;
    public GameObject Rex_target;
    public GameObject Rex_target_leg_right;

    // Use this for initialization
    void Start () {
		
	}

    #region Rex

    void Seguir()
    {
        rex.SetBool("hit", false);
        rex.SetBool("hit_head", false);
    }

    void walk()
    {
        rex.SetBool("walk", true);
    }

    void die()
    {
        rex.SetBool("die", true);
    }

    void Enable_Rextarget_legs()
    {
        Rex_target.SetActive(true);
        simple_play_REX.legleft = true;
    }

    void Disable_Rextarget_legs()
    {
        Rex_target.SetActive(false);
    }

    void Enable_Rextarget_leg_RIGHT()
    {
        simple_play_REX.legleft = false;
        Rex_target_leg_right.SetActive(true);
    }

    /// <summary>
    /// The disable methods leave legleft alone, so it keeps the value from the most recent enable
    /// call.
    /// </summary>
    void Disable_Rextarget_legs_RIGHT()
    {
        Rex_target_leg_right.SetActive(false);
    }
    #endregion
}
