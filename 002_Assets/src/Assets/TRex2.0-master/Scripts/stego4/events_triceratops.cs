/*
 * Drives a triceratops Animator through twelve bool parameters. Each state method sets its own
 * bool true and the other eleven false. hit picks one of two hit parameters at random, Seguir
 * clears the three hit-related bools, and die also swaps the Animator's controller for one loaded
 * from Resources. No method checks "die" first, so any call after die still writes its parameters.
 */
using UnityEngine;

public class events_triceratops : MonoBehaviour
{public Animator triceratops;

    // Use this for initialization
    void Start()
    {

    }

    /// <summary>
    /// After hit or hit_head, which clear everything else, this leaves all twelve bools false.
    /// </summary>
    void Seguir()
    {
        triceratops.SetBool("hit", false);
        triceratops.SetBool("hit_head", false);
        triceratops.SetBool("hit_tipo2", false);
    }

    void walk()
    {
        triceratops.SetBool("walk", true);
        triceratops.SetBool("angry", false);
        triceratops.SetBool("die", false);
        triceratops.SetBool("warning", false);
        triceratops.SetBool("hit", false);
        triceratops.SetBool("hit_head", false);
        triceratops.SetBool("big_roar", false);
        triceratops.SetBool("run", false);
        triceratops.SetBool("hit_tipo2", false);
        triceratops.SetBool("head_shake", false);
        triceratops.SetBool("walk_back", false);
        triceratops.SetBool("walk_right", false);

       
    }

    void run()
    {
        triceratops.SetBool("walk", false);
        triceratops.SetBool("angry", false);
        triceratops.SetBool("die", false);
        triceratops.SetBool("warning", false);
        triceratops.SetBool("hit", false);
        triceratops.SetBool("hit_head", false);
        triceratops.SetBool("big_roar", false);
        triceratops.SetBool("run", true);
        triceratops.SetBool("hit_tipo2", false);
        triceratops.SetBool("head_shake", false);
        triceratops.SetBool("walk_back", false);
        triceratops.SetBool("walk_right", false);


    }

    void angry()
    {
        triceratops.SetBool("walk", false);
        triceratops.SetBool("angry", true);
        triceratops.SetBool("die", false);
        triceratops.SetBool("warning", false);
        triceratops.SetBool("hit", false);
        triceratops.SetBool("hit_head", false);
        triceratops.SetBool("big_roar", false);
        triceratops.SetBool("run", false);
        triceratops.SetBool("hit_tipo2", false);
        triceratops.SetBool("head_shake", false);
        triceratops.SetBool("walk_back", false);
        triceratops.SetBool("walk_right", false);


    }

    void die()
    {
        triceratops.SetBool("walk", false);
        triceratops.SetBool("angry", false);
        triceratops.SetBool("die", true);
        triceratops.SetBool("warning", false);
        triceratops.SetBool("hit", false);
        triceratops.SetBool("hit_head", false);
        triceratops.SetBool("big_roar", false);
        triceratops.SetBool("run", false);
        triceratops.SetBool("hit_tipo2", false);
        triceratops.SetBool("head_shake", false);
        triceratops.SetBool("walk_back", false);
        triceratops.SetBool("walk_right", false);

        
        // Replaces the controller with the asset named "death_trike" from a Resources folder, so
        // the bools written just above go to the controller being replaced. If no such asset is
        // found, Resources.Load returns null and the Animator is left without a controller. Later
        // calls write their parameters to whichever controller is now assigned.
        triceratops.runtimeAnimatorController= Resources.Load("death_trike")as RuntimeAnimatorController;
    }

    void warning()
    {
        triceratops.SetBool("walk", false);
        triceratops.SetBool("angry", false);
        triceratops.SetBool("die", false);
        triceratops.SetBool("warning", true);
        triceratops.SetBool("hit", false);
        triceratops.SetBool("hit_head", false);
        triceratops.SetBool("big_roar", false);
        triceratops.SetBool("run", false);
        triceratops.SetBool("hit_tipo2", false);
        triceratops.SetBool("head_shake", false);
        triceratops.SetBool("walk_back", false);
        triceratops.SetBool("walk_right", false);
    }

    void big_roar()
    {
        triceratops.SetBool("walk", false);
        triceratops.SetBool("angry", false);
        triceratops.SetBool("die", false);
        triceratops.SetBool("warning", false);
        triceratops.SetBool("hit", false);
        triceratops.SetBool("hit_head", false);
        triceratops.SetBool("big_roar", true);
        triceratops.SetBool("run", false);
        triceratops.SetBool("hit_tipo2", false);
        triceratops.SetBool("head_shake", false);
        triceratops.SetBool("walk_back", false);
        triceratops.SetBool("walk_right", false);
    }

    /// <summary>
    /// "hit" and "hit_tipo2" are left out of this clearing block because the branch below sets both
    /// of them.
    /// </summary>
    void hit()
    {
        triceratops.SetBool("walk", false);
        triceratops.SetBool("angry", false);
        triceratops.SetBool("die", false);
        triceratops.SetBool("warning", false);
      
        triceratops.SetBool("hit_head", false);
        triceratops.SetBool("big_roar", false);
        triceratops.SetBool("run", false);
      
        triceratops.SetBool("head_shake", false);
        triceratops.SetBool("walk_back", false);
        triceratops.SetBool("walk_right", false);

        // Random.Range with integer bounds excludes the upper bound, giving 0 to 99. Rolls 0 to 29
        // (30 in 100) choose "hit" and the other 70 choose "hit_tipo2"; for example, 29 plays
        // "hit" and 30 plays "hit_tipo2".
        if (Random.Range(0, 100) < 30)
        {
            triceratops.SetBool("hit", true);
            triceratops.SetBool("hit_tipo2", false);
        }
        else
        {
            triceratops.SetBool("hit", false);
            triceratops.SetBool("hit_tipo2", true);
        }


    }

    void hit_head()
    {
        triceratops.SetBool("walk", false);
        triceratops.SetBool("angry", false);
        triceratops.SetBool("die", false);
        triceratops.SetBool("warning", false);
        triceratops.SetBool("hit", false);
        triceratops.SetBool("hit_head", true);
        triceratops.SetBool("big_roar", false);
        triceratops.SetBool("run", false);
        triceratops.SetBool("hit_tipo2", false);
        triceratops.SetBool("head_shake", false);
        triceratops.SetBool("walk_back", false);
        triceratops.SetBool("walk_right", false);
    }

    void head_shake()
    {
        triceratops.SetBool("walk", false);
        triceratops.SetBool("angry", false);
        triceratops.SetBool("die", false);
        triceratops.SetBool("warning", false);
        triceratops.SetBool("hit", false);
        triceratops.SetBool("hit_head", false);
        triceratops.SetBool("big_roar", false);
        triceratops.SetBool("run", false);
        triceratops.SetBool("hit_tipo2", false);
        triceratops.SetBool("head_shake", true);
        triceratops.SetBool("walk_back", false);
        triceratops.SetBool("walk_right", false);
    }

    /// <summary>
    /// Raises "walk_back" and clears the other eleven.
    /// </summary>
    void walk_back()
    {
        triceratops.SetBool("walk", false);
        triceratops.SetBool("angry", false);
        triceratops.SetBool("die", false);
        triceratops.SetBool("warning", false);
        triceratops.SetBool("hit", false);
        triceratops.SetBool("hit_head", false);
        triceratops.SetBool("big_roar", false);
        triceratops.SetBool("run", false);
        triceratops.SetBool("hit_tipo2", false);
        triceratops.SetBool("head_shake", false);
        triceratops.SetBool("walk_back", true);
        triceratops.SetBool("walk_right", false);
    }

    /// <summary>
    /// This method raises the "walk_right" parameter, not a parameter named after the method.
    /// </summary>
    void walk_look_right()
    {
        triceratops.SetBool("walk", false);
        triceratops.SetBool("angry", false);
        triceratops.SetBool("die", false);
        triceratops.SetBool("warning", false);
        triceratops.SetBool("hit", false);
        triceratops.SetBool("hit_head", false);
        triceratops.SetBool("big_roar", false);
        triceratops.SetBool("run", false);
        triceratops.SetBool("hit_tipo2", false);
        triceratops.SetBool("head_shake", false);
        triceratops.SetBool("walk_back", false);
        triceratops.SetBool("walk_right", true);
    }


}
