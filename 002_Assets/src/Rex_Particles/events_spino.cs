/*
 * Sets the spino Animator's bool parameters so that the flag named by each state method is true
 * and the other state flags it writes are false, and switches a target object on or off. Only
 * die() writes die, and the other state methods leave it unchanged. Seguir() clears just the two
 * hit flags. There is no guard on die, so each method runs whatever state the Animator is in.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class events_spino : MonoBehaviour {

    /// <summary>
    /// Animator whose bools every method here except the two target toggles writes, so it must be
    /// assigned before any of them runs.
    /// </summary>
    public Animator spino;
    /// <summary>
    /// Shown and hidden by the enable and disable methods, which change no Animator parameter.
    /// </summary>
    public GameObject Spino_target;

    // Use this for initialization
    void Start () {
		
	}

    #region spino

    void Enable_Spino_target()
    {
        Spino_target.SetActive(true);
    }

    void Disable_Spino_target()
    {
        Spino_target.SetActive(false);
    }

    /// <summary>
    /// Clears hit and hit_head and leaves every other flag as it was; for example, after hit() this
    /// leaves all twelve flags false except die, if die() ran before.
    /// </summary>
    void Seguir()
    {
        spino.SetBool("hit", false);
        spino.SetBool("hit_head", false);
    }

    /// <summary>
    /// Writes eleven flags, all but die, with turn_left as the true one.
    /// </summary>
    void turn_left()
    {
        spino.SetBool("turn_left", true);
        spino.SetBool("attack_low", false);
        spino.SetBool("attack", false);
        spino.SetBool("eat", false);
        spino.SetBool("idle", false);
        spino.SetBool("roar", false);
        spino.SetBool("run", false);
        spino.SetBool("walk", false);
        spino.SetBool("hit", false);
        spino.SetBool("hit_head", false);
        spino.SetBool("low_right", false);
    }

    /// <summary>
    /// attack_low and attack are distinct parameters, and each of their methods clears the other.
    /// </summary>
    void attack_low()
    {
        spino.SetBool("attack_low", true);
        spino.SetBool("attack", false);
        spino.SetBool("eat", false);
        spino.SetBool("idle", false);
        spino.SetBool("roar", false);
        spino.SetBool("run", false);
        spino.SetBool("walk", false);
        spino.SetBool("hit", false);
        spino.SetBool("hit_head", false);
        spino.SetBool("turn_left", false);
        spino.SetBool("low_right", false);
    }

    void attack()
    {
        spino.SetBool("attack", true);
        spino.SetBool("eat", false);
        spino.SetBool("idle", false);
        spino.SetBool("roar", false);
        spino.SetBool("run", false);
        spino.SetBool("walk", false);
        spino.SetBool("hit", false);
        spino.SetBool("hit_head", false);
        spino.SetBool("attack_low", false);
        spino.SetBool("turn_left", false);
        spino.SetBool("low_right", false);
    }

    /// <summary>
    /// The only method that writes die; it clears the other eleven flags, and a later state method
    /// sets its own flag without clearing die.
    /// </summary>
    void die()
    {
        spino.SetBool("attack", false);
        spino.SetBool("die", true);
        spino.SetBool("eat", false);
        spino.SetBool("idle", false);
        spino.SetBool("roar", false);
        spino.SetBool("run", false);
        spino.SetBool("walk", false);
        spino.SetBool("hit", false);
        spino.SetBool("hit_head", false);
        spino.SetBool("attack_low", false);
        spino.SetBool("turn_left", false);
        spino.SetBool("low_right", false);
    }

    /// <summary>
    /// Example: after attack(), this turns attack off and eat on.
    /// </summary>
    void eat()
    {
        spino.SetBool("attack", false);
        spino.SetBool("eat", true);
        spino.SetBool("idle", false);
        spino.SetBool("roar", false);
        spino.SetBool("run", false);
        spino.SetBool("walk", false);
        spino.SetBool("hit", false);
        spino.SetBool("hit_head", false);
        spino.SetBool("attack_low", false);
        spino.SetBool("turn_left", false);
        spino.SetBool("low_right", false);
    }

    /// <summary>
    /// Every other state method clears idle, so it stays false until this method runs again.
    /// </summary>
    void idle()
    {
        spino.SetBool("attack", false);
        spino.SetBool("eat", false);
        spino.SetBool("idle", true);
        spino.SetBool("roar", false);
        spino.SetBool("run", false);
        spino.SetBool("walk", false);
        spino.SetBool("hit", false);
        spino.SetBool("hit_head", false);
        spino.SetBool("attack_low", false);
        spino.SetBool("turn_left", false);
        spino.SetBool("low_right", false);
    }

    void roar()
    {
        spino.SetBool("attack", false);
        spino.SetBool("eat", false);
        spino.SetBool("idle", false);
        spino.SetBool("roar", true);
        spino.SetBool("run", false);
        spino.SetBool("walk", false);
        spino.SetBool("hit", false);
        spino.SetBool("hit_head", false);
        spino.SetBool("attack_low", false);
        spino.SetBool("turn_left", false);
        spino.SetBool("low_right", false);
    }

    /// <summary>
    /// Example: after walk(), this sets walk false and run true and leaves die as it was.
    /// </summary>
    void run()
    {
        spino.SetBool("attack", false);
        spino.SetBool("eat", false);
        spino.SetBool("idle", false);
        spino.SetBool("roar", false);
        spino.SetBool("run", true);
        spino.SetBool("walk", false);
        spino.SetBool("hit", false);
        spino.SetBool("hit_head", false);
        spino.SetBool("attack_low", false);
        spino.SetBool("turn_left", false);
        spino.SetBool("low_right", false);
    }

    void walk()
    {
        spino.SetBool("attack", false);
        spino.SetBool("eat", false);
        spino.SetBool("idle", false);
        spino.SetBool("roar", false);
        spino.SetBool("run", false);
        spino.SetBool("walk", true);
        spino.SetBool("hit", false);
        spino.SetBool("hit_head", false);
        spino.SetBool("attack_low", false);
        spino.SetBool("turn_left", false);
        spino.SetBool("low_right", false);
    }

    /// <summary>
    /// Afterwards hit is the only true flag among the eleven written here; Seguir() can clear it
    /// without setting anything else.
    /// </summary>
    void hit()
    {
        spino.SetBool("attack", false);
        spino.SetBool("eat", false);
        spino.SetBool("idle", false);
        spino.SetBool("roar", false);
        spino.SetBool("run", false);
        spino.SetBool("walk", false);
        spino.SetBool("hit", true);
        spino.SetBool("hit_head", false);
        spino.SetBool("attack_low", false);
        spino.SetBool("turn_left", false);
        spino.SetBool("low_right", false);
    }

    /// <summary>
    /// hit_head and hit are separate; this call clears hit, and hit() clears hit_head.
    /// </summary>
    void hit_head()
    {
        spino.SetBool("attack", false);
        spino.SetBool("eat", false);
        spino.SetBool("idle", false);
        spino.SetBool("roar", false);
        spino.SetBool("run", false);
        spino.SetBool("walk", false);
        spino.SetBool("hit", false);
        spino.SetBool("hit_head", true);
        spino.SetBool("attack_low", false);
        spino.SetBool("turn_left", false);
        spino.SetBool("low_right", false);
    }

    /// <summary>
    /// Sets low_right, which every other state method clears.
    /// </summary>
    void low_right()
    {
        spino.SetBool("attack", false);
        spino.SetBool("eat", false);
        spino.SetBool("idle", false);
        spino.SetBool("roar", false);
        spino.SetBool("run", false);
        spino.SetBool("walk", false);
        spino.SetBool("hit", false);
        spino.SetBool("hit_head", false);
        spino.SetBool("attack_low", false);
        spino.SetBool("turn_left", false);
        spino.SetBool("low_right", true);
    }

    #endregion
}
