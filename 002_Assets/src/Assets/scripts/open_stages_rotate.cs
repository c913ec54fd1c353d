/*
 * RotateStages turns on this object's Animator and sets its stages_open bool. It relies on Start
 * having already cached the Animator.
 */
using UnityEngine;

public class open_stages_rotate : MonoBehaviour
{

    private Animator anim;
     
    void Start()
    {
        anim = this.GetComponent<Animator>();
    }


    public void RotateStages(){
        anim.enabled = true;
        anim.SetBool("stages_open", true);
        
    }
}
