/*
 * Drives a T-rex Animator through eight bool parameters. Each state method sets its own bool true
 * and the other seven false, so at most one is true after a call. Seguir clears only the two hit
 * reactions. Nothing here checks "die", so any later call replaces the dead state.
 */
using UnityEngine;

public class events_TREX : MonoBehaviour
{public Animator trex;

    // Update is called once per frame
    void Update()
    {
        
    }





    /// <summary>
    /// Touches only "hit" and "hit_head". After hit or hit_head, which clear everything else, this
    /// leaves all eight bools false.
    /// </summary>
    void Seguir()
    {
        trex.SetBool("hit", false);
        trex.SetBool("hit_head", false);
    }



    void walk()
    {
        trex.SetBool("walk", true);
        trex.SetBool("run", false);
        trex.SetBool("roar", false);
        trex.SetBool("jump", false);
        trex.SetBool("attack", false);
        trex.SetBool("hit", false);
        trex.SetBool("die", false);
        trex.SetBool("hit_head", false);
    }
    void run()
    {
        trex.SetBool("walk", false);
        trex.SetBool("run", true);
        trex.SetBool("roar", false);
        trex.SetBool("jump", false);
        trex.SetBool("attack", false);
        trex.SetBool("hit", false);
        trex.SetBool("die", false);
        trex.SetBool("hit_head", false);
    }
    void roar()
    {
        trex.SetBool("walk", false);
        trex.SetBool("run", false);
        trex.SetBool("roar", true);
        trex.SetBool("jump", false);
        trex.SetBool("attack", false);
        trex.SetBool("hit", false);
        trex.SetBool("die", false);
        trex.SetBool("hit_head", false);
    }
    void jump()
    {
        trex.SetBool("walk", false);
        trex.SetBool("run", false);
        trex.SetBool("roar", false);
        trex.SetBool("jump", true);
        trex.SetBool("attack", false);
        trex.SetBool("hit", false);
        trex.SetBool("die", false);
        trex.SetBool("hit_head", false);
    }
    void attack()
    {
        trex.SetBool("walk", false);
        trex.SetBool("run", false);
        trex.SetBool("roar", false);
        trex.SetBool("jump", false);
        trex.SetBool("attack", true);
        trex.SetBool("hit", false);
        trex.SetBool("die", false);
        trex.SetBool("hit_head", false);
    }
    void hit()
    {
        trex.SetBool("walk", false);
        trex.SetBool("run", false);
        trex.SetBool("roar", false);
        trex.SetBool("jump", false);
        trex.SetBool("attack", false);
        trex.SetBool("hit", true);
        trex.SetBool("die", false);
        trex.SetBool("hit_head", false);
    }
    /// <summary>
    /// Like every other state method here, it clears all other bools, and a later call to any of
    /// them overwrites "die" with false.
    /// </summary>
    void die()
    {
        trex.SetBool("walk", false);
        trex.SetBool("run", false);
        trex.SetBool("roar", false);
        trex.SetBool("jump", false);
        trex.SetBool("attack", false);
        trex.SetBool("hit", false);
        trex.SetBool("die", true);
        trex.SetBool("hit_head", false);
    }
    void hit_head()
    {
        trex.SetBool("walk", false);
        trex.SetBool("run", false);
        trex.SetBool("roar", false);
        trex.SetBool("jump", false);
        trex.SetBool("attack", false);
        trex.SetBool("hit", false);
        trex.SetBool("die", false);
        trex.SetBool("hit_head", true);
    }
}
