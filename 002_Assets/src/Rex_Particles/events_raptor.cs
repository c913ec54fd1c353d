/*
 * Switches the raptor Animator's bool parameters so that the flag named by each method becomes
 * true and the others it writes become false. There is no die guard, so each method runs whatever
 * state the Animator is in. Only die(), which sets die, and die_two(), which clears it, write die;
 * the other methods leave it as it was. die_two() also replaces the Animator's controller with one
 * loaded from Resources, after it has written the flags on the controller in use before.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class events_raptor : MonoBehaviour {

    /// <summary>
    /// Every method needs this assigned; it is also the Animator whose runtimeAnimatorController
    /// die_two() replaces.
    /// </summary>
    public Animator raptor;

    // Use this for initialization
    void Start () {
		
	}

    #region raptor

    /// <summary>
    /// Writes all fifteen flags and is one of only two raptor methods that touch die.
    /// </summary>
    void die_two()
    {
        raptor.SetBool("roar_down", false);
        raptor.SetBool("die_two", true);
        raptor.SetBool("walk", false);
        raptor.SetBool("run", false);
        raptor.SetBool("idle", false);
        raptor.SetBool("roar", false);
        raptor.SetBool("jump", false);
        raptor.SetBool("attack", false);
        raptor.SetBool("hit", false);
        // Clears die, so a raptor that went through die() and then die_two() ends with die_two as
        // the only true flag.
        raptor.SetBool("die", false);
        raptor.SetBool("roarB", false);
        raptor.SetBool("hit_head", false);
        raptor.SetBool("idle_angry", false);
        raptor.SetBool("silence", false);
        raptor.SetBool("jump_long", false);
        // Resources.Load looks the asset up by path under a Resources folder and returns null if
        // there is none; the as cast also gives null if the asset is not a
        // RuntimeAnimatorController, and in either case null is assigned.
        raptor.runtimeAnimatorController = Resources.Load("raptor_die_bools") as RuntimeAnimatorController;
    }

    /// <summary>
    /// Writes fourteen flags, all but die, so a die set earlier by die() stays true alongside walk.
    /// </summary>
    void walk()
    {
        raptor.SetBool("roar_down", false);
        raptor.SetBool("walk", true);
        raptor.SetBool("run", false);
        raptor.SetBool("idle", false);
        raptor.SetBool("roar", false);
        raptor.SetBool("jump", false);
        raptor.SetBool("attack", false);
        raptor.SetBool("hit", false);
        raptor.SetBool("roarB", false);
        raptor.SetBool("hit_head", false);
        raptor.SetBool("idle_angry", false);
        raptor.SetBool("silence", false);
        raptor.SetBool("jump_long", false);
        raptor.SetBool("die_two", false);
    }

    /// <summary>
    /// Example: after jump(), this sets jump false and run true, and die keeps whatever value it
    /// had.
    /// </summary>
    void run()
    {
        raptor.SetBool("roar_down", false);
        raptor.SetBool("walk", false);
        raptor.SetBool("run", true);
        raptor.SetBool("idle", false);
        raptor.SetBool("roar", false);
        raptor.SetBool("jump", false);
        raptor.SetBool("attack", false);
        raptor.SetBool("hit", false);
        raptor.SetBool("roarB", false);
        raptor.SetBool("hit_head", false);
        raptor.SetBool("idle_angry", false);
        raptor.SetBool("silence", false);
        raptor.SetBool("jump_long", false);
        raptor.SetBool("die_two", false);
    }

    /// <summary>
    /// idle and idle_angry are distinct parameters; this call clears idle_angry, and idle_angry()
    /// clears idle.
    /// </summary>
    void idle()
    {
        raptor.SetBool("roar_down", false);
        raptor.SetBool("walk", false);
        raptor.SetBool("run", false);
        raptor.SetBool("idle", true);
        raptor.SetBool("roar", false);
        raptor.SetBool("jump", false);
        raptor.SetBool("attack", false);
        raptor.SetBool("hit", false);
        raptor.SetBool("roarB", false);
        raptor.SetBool("hit_head", false);
        raptor.SetBool("idle_angry", false);
        raptor.SetBool("silence", false);
        raptor.SetBool("jump_long", false);
        raptor.SetBool("die_two", false);
    }

    /// <summary>
    /// roar, roarB and roar_down are three separate flags, and each of their methods clears the
    /// other two.
    /// </summary>
    void roar()
    {
        raptor.SetBool("roar_down", false);
        raptor.SetBool("walk", false);
        raptor.SetBool("run", false);
        raptor.SetBool("idle", false);
        raptor.SetBool("roar", true);
        raptor.SetBool("jump", false);
        raptor.SetBool("attack", false);
        raptor.SetBool("hit", false);
        raptor.SetBool("roarB", false);
        raptor.SetBool("hit_head", false);
        raptor.SetBool("idle_angry", false);
        raptor.SetBool("silence", false);
        raptor.SetBool("jump_long", false);
        raptor.SetBool("die_two", false);
    }

    /// <summary>
    /// jump and jump_long are separate parameters; this call clears jump_long.
    /// </summary>
    void jump()
    {
        raptor.SetBool("roar_down", false);
        raptor.SetBool("walk", false);
        raptor.SetBool("run", false);
        raptor.SetBool("idle", false);
        raptor.SetBool("roar", false);
        raptor.SetBool("jump", true);
        raptor.SetBool("attack", false);
        raptor.SetBool("hit", false);
        raptor.SetBool("roarB", false);
        raptor.SetBool("hit_head", false);
        raptor.SetBool("idle_angry", false);
        raptor.SetBool("silence", false);
        raptor.SetBool("jump_long", false);
        raptor.SetBool("die_two", false);
    }

    /// <summary>
    /// Sets attack alone among the fourteen flags it writes; die is left as it was.
    /// </summary>
    void attack()
    {
        raptor.SetBool("roar_down", false);
        raptor.SetBool("walk", false);
        raptor.SetBool("run", false);
        raptor.SetBool("idle", false);
        raptor.SetBool("roar", false);
        raptor.SetBool("jump", false);
        raptor.SetBool("attack", true);
        raptor.SetBool("hit", false);
        raptor.SetBool("roarB", false);
        raptor.SetBool("hit_head", false);
        raptor.SetBool("idle_angry", false);
        raptor.SetBool("silence", false);
        raptor.SetBool("jump_long", false);
        raptor.SetBool("die_two", false);
    }
    /// <summary>
    /// hit and hit_head are separate; this call clears hit_head, and hit_head() clears hit.
    /// </summary>
    void hit()
    {
        raptor.SetBool("roar_down", false);
        raptor.SetBool("walk", false);
        raptor.SetBool("run", false);
        raptor.SetBool("idle", false);
        raptor.SetBool("roar", false);
        raptor.SetBool("jump", false);
        raptor.SetBool("attack", false);
        raptor.SetBool("hit", true);
        raptor.SetBool("roarB", false);
        raptor.SetBool("hit_head", false);
        raptor.SetBool("idle_angry", false);
        raptor.SetBool("silence", false);
        raptor.SetBool("jump_long", false);
        raptor.SetBool("die_two", false);
    }

    /// <summary>
    /// Writes all fifteen flags with die true, and clears die_two, the reverse of die_two().
    /// </summary>
    void die()
    {
        raptor.SetBool("roar_down", false);
        raptor.SetBool("walk", false);
        raptor.SetBool("run", false);
        raptor.SetBool("idle", false);
        raptor.SetBool("roar", false);
        raptor.SetBool("jump", false);
        raptor.SetBool("attack", false);
        raptor.SetBool("hit", false);
        raptor.SetBool("die", true);
        raptor.SetBool("roarB", false);
        raptor.SetBool("hit_head", false);
        raptor.SetBool("idle_angry", false);
        raptor.SetBool("silence", false);
        raptor.SetBool("jump_long", false);
        raptor.SetBool("die_two", false);
    }

    /// <summary>
    /// Example: after roar(), this turns roar off and roarB on.
    /// </summary>
    void roarB()
    {
        raptor.SetBool("roar_down", false);
        raptor.SetBool("walk", false);
        raptor.SetBool("run", false);
        raptor.SetBool("idle", false);
        raptor.SetBool("roar", false);
        raptor.SetBool("jump", false);
        raptor.SetBool("attack", false);
        raptor.SetBool("hit", false);
        raptor.SetBool("roarB", true);
        raptor.SetBool("hit_head", false);
        raptor.SetBool("idle_angry", false);
        raptor.SetBool("silence", false);
        raptor.SetBool("jump_long", false);
        raptor.SetBool("die_two", false);
    }

    /// <summary>
    /// Leaves die untouched, like every method here except die() and die_two().
    /// </summary>
    void hit_head()
    {
        raptor.SetBool("roar_down", false);
        raptor.SetBool("walk", false);
        raptor.SetBool("run", false);
        raptor.SetBool("idle", false);
        raptor.SetBool("roar", false);
        raptor.SetBool("jump", false);
        raptor.SetBool("attack", false);
        raptor.SetBool("hit", false);
        raptor.SetBool("roarB", false);
        raptor.SetBool("hit_head", true);
        raptor.SetBool("idle_angry", false);
        raptor.SetBool("silence", false);
        raptor.SetBool("jump_long", false);
        raptor.SetBool("die_two", false);
    }

    /// <summary>
    /// Example: after idle(), this turns idle off and idle_angry on.
    /// </summary>
    void idle_angry()
    {
        raptor.SetBool("roar_down", false);
        raptor.SetBool("walk", false);
        raptor.SetBool("run", false);
        raptor.SetBool("idle", false);
        raptor.SetBool("roar", false);
        raptor.SetBool("jump", false);
        raptor.SetBool("attack", false);
        raptor.SetBool("hit", false);
        raptor.SetBool("roarB", false);
        raptor.SetBool("hit_head", false);
        raptor.SetBool("idle_angry", true);
        raptor.SetBool("silence", false);
        raptor.SetBool("jump_long", false);
        raptor.SetBool("die_two", false);
    }

    /// <summary>
    /// Sets silence and clears the thirteen other non-death flags it writes.
    /// </summary>
    void silence()
    {
        raptor.SetBool("roar_down", false);
        raptor.SetBool("walk", false);
        raptor.SetBool("run", false);
        raptor.SetBool("idle", false);
        raptor.SetBool("roar", false);
        raptor.SetBool("jump", false);
        raptor.SetBool("attack", false);
        raptor.SetBool("hit", false);
        raptor.SetBool("roarB", false);
        raptor.SetBool("hit_head", false);
        raptor.SetBool("idle_angry", false);
        raptor.SetBool("silence", true);
        raptor.SetBool("jump_long", false);
        raptor.SetBool("die_two", false);
    }

    /// <summary>
    /// Example: after jump(), this turns jump off and jump_long on.
    /// </summary>
    void jump_long()
    {
        raptor.SetBool("roar_down", false);
        raptor.SetBool("walk", false);
        raptor.SetBool("run", false);
        raptor.SetBool("idle", false);
        raptor.SetBool("roar", false);
        raptor.SetBool("jump", false);
        raptor.SetBool("attack", false);
        raptor.SetBool("hit", false);
        raptor.SetBool("roarB", false);
        raptor.SetBool("hit_head", false);
        raptor.SetBool("idle_angry", false);
        raptor.SetBool("silence", false);
        raptor.SetBool("jump_long", true);
        raptor.SetBool("die_two", false);
    }

    /// <summary>
    /// Example: after roar(), this turns roar off and roar_down on; the two are distinct
    /// parameters.
    /// </summary>
    void roar_down()
    {
        raptor.SetBool("roar_down", true);
        raptor.SetBool("walk", false);
        raptor.SetBool("run", false);
        raptor.SetBool("idle", false);
        raptor.SetBool("roar", false);
        raptor.SetBool("jump", false);
        raptor.SetBool("attack", false);
        raptor.SetBool("hit", false);
        raptor.SetBool("roarB", false);
        raptor.SetBool("hit_head", false);
        raptor.SetBool("idle_angry", false);
        raptor.SetBool("silence", false);
        raptor.SetBool("jump_long", false);
        raptor.SetBool("die_two", false);
    }

    #endregion
}
