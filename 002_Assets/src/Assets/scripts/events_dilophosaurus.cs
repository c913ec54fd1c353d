/*
 * Applies the same event-to-bool mapping as events_compsognathus, writing to the Animator held in
 * the field compsog. This version has no splash. die and die_two each set their own bool outside
 * the shared set of twelve and then both load the death_dilopho controller. hit_fall forwards
 * "Continuar" to the Animator's GameObject. Seguir lowers only hit.
 */
using UnityEngine;

public class events_dilophosaurus : MonoBehaviour
{
	/// <summary>
	/// This is the Animator that every method writes to. Nothing here assigns it, so it must be set
	/// in the Inspector before any event fires.
	/// </summary>
	public Animator compsog;
    private GameObject instantiatedObj;

    void Start()
    {


    }


    /// <summary>
    /// Lowers hit and leaves every other bool unchanged.
    /// </summary>
    void Seguir()
	{

        compsog.SetBool("hit", false);
    }


    /// <summary>
    /// The twelve action methods all follow this pattern: their own bool is set true and the other
    /// eleven false. Calling several of them in a row therefore leaves only the last one raised.
    /// </summary>
    void zartillo()
	{
		compsog.SetBool("attack", false);
		compsog.SetBool("hit", false);
		compsog.SetBool("eat", false);
		compsog.SetBool("jump", false);
		compsog.SetBool("run", false);
		compsog.SetBool("look", false);
		compsog.SetBool("angry", false);
		compsog.SetBool("angry_low", false);
		compsog.SetBool("angry_frill", false);
		compsog.SetBool("attack_frill", false);
		compsog.SetBool("zartillo", true);
		 compsog.SetBool("hit_fall", false);
	}

    void attack()
	{
		compsog.SetBool("attack", true);
		compsog.SetBool("hit", false);
		compsog.SetBool("eat", false);
		compsog.SetBool("jump", false);
		compsog.SetBool("run", false);
		compsog.SetBool("look", false);
		compsog.SetBool("angry", false);
		compsog.SetBool("angry_low", false);
		compsog.SetBool("angry_frill", false);
		compsog.SetBool("attack_frill", false);
		compsog.SetBool("zartillo", false);
		 compsog.SetBool("hit_fall", false);
	}
  
	/// <summary>
	/// hit stays true until Seguir or another action method lowers it.
	/// </summary>
	void hit()
	{
		compsog.SetBool("attack", false);
		compsog.SetBool("hit", true);
		compsog.SetBool("eat", false);
		compsog.SetBool("jump", false);
		compsog.SetBool("run", false);
		compsog.SetBool("look", false);
		compsog.SetBool("angry", false);
		compsog.SetBool("angry_low", false);
		compsog.SetBool("angry_frill", false);
		compsog.SetBool("attack_frill", false);
		compsog.SetBool("zartillo", false);
		 compsog.SetBool("hit_fall", false);
	}

	/// <summary>
	/// Raises hit_fall and then notifies the Animator's GameObject, so the scripts there react in
	/// the same frame.
	/// </summary>
	void hit_fall()
	{
		compsog.SetBool("attack", false);
		compsog.SetBool("hit", false);
		compsog.SetBool("eat", false);
		compsog.SetBool("jump", false);
		compsog.SetBool("run", false);
		compsog.SetBool("look", false);
		compsog.SetBool("angry", false);
		compsog.SetBool("angry_low", false);
		compsog.SetBool("angry_frill", false);
		compsog.SetBool("attack_frill", false);
		compsog.SetBool("zartillo", false);
		compsog.SetBool("hit_fall", true);
		 // Component.SendMessage calls Continuar on every MonoBehaviour of the Animator's
		 // GameObject. With default options, it logs an error if none of them defines it.
		 compsog.SendMessage ("Continuar");
	}

	void eat()
	{
		compsog.SetBool("attack", false);
		compsog.SetBool("hit", false);
		compsog.SetBool("eat", true);
		compsog.SetBool("jump", false);
		compsog.SetBool("run", false);
		compsog.SetBool("look", false);
		compsog.SetBool("angry", false);
		compsog.SetBool("angry_low", false);
		compsog.SetBool("angry_frill", false);
		compsog.SetBool("attack_frill", false);
		compsog.SetBool("zartillo", false);
		 compsog.SetBool("hit_fall", false);
	}
    
	void jump()
	{
		compsog.SetBool("attack", false);
		compsog.SetBool("hit", false);
		compsog.SetBool("eat", false);
		compsog.SetBool("jump", true);
		compsog.SetBool("run", false);
		compsog.SetBool("look", false);
		compsog.SetBool("angry", false);
		compsog.SetBool("angry_low", false);
		compsog.SetBool("angry_frill", false);
		compsog.SetBool("attack_frill", false);
		compsog.SetBool("zartillo", false);
		 compsog.SetBool("hit_fall", false);
	}


	void run()
	{
		compsog.SetBool("attack", false);
		compsog.SetBool("hit", false);
		compsog.SetBool("eat", false);
		compsog.SetBool("jump", false);
		compsog.SetBool("run", true);
		compsog.SetBool("look", false);
		compsog.SetBool("angry", false);
		compsog.SetBool("angry_low", false);
		compsog.SetBool("angry_frill", false);
		compsog.SetBool("attack_frill", false);
		compsog.SetBool("zartillo", false);
		 compsog.SetBool("hit_fall", false);
	}

	void look()
	{
		compsog.SetBool("attack", false);
		compsog.SetBool("hit", false);
		compsog.SetBool("eat", false);
		compsog.SetBool("jump", false);
		compsog.SetBool("run", false);
		compsog.SetBool("look", true);
		compsog.SetBool("angry", false);
		compsog.SetBool("angry_low", false);
		compsog.SetBool("angry_frill", false);
		compsog.SetBool("attack_frill", false);
		compsog.SetBool("zartillo", false);
		 compsog.SetBool("hit_fall", false);
	}

	void die()
	{
		compsog.SetBool("attack", false);
		compsog.SetBool("hit", false);
		compsog.SetBool("eat", false);
		compsog.SetBool("jump", false);
		compsog.SetBool("run", false);
		compsog.SetBool("look", false);
		// die is outside the shared set, so later action calls do not lower it.
		compsog.SetBool("die", true);
		compsog.SetBool("angry", false);
		compsog.SetBool("angry_low", false);
		compsog.SetBool("angry_frill", false);
		compsog.SetBool("attack_frill", false);
		compsog.SetBool("zartillo", false);
		 compsog.SetBool("hit_fall", false);
		  
		// The as cast yields null if the asset is missing or is not a RuntimeAnimatorController.
		// The bools above were set on the controller in use before this swap.
		compsog.runtimeAnimatorController = Resources.Load("death_dilopho") as RuntimeAnimatorController;
	}

    void die_two()
    {
        compsog.SetBool("attack", false);
        compsog.SetBool("hit", false);
        compsog.SetBool("eat", false);
        compsog.SetBool("jump", false);
        compsog.SetBool("run", false);
        compsog.SetBool("look", false);
        compsog.SetBool("die_two", true);
        compsog.SetBool("angry", false);
        compsog.SetBool("angry_low", false);
        compsog.SetBool("angry_frill", false);
        compsog.SetBool("attack_frill", false);
        compsog.SetBool("zartillo", false);
        compsog.SetBool("hit_fall", false);

        // Loads the same controller as die, so the two methods differ only in which bool they
        // raise beforehand.
        compsog.runtimeAnimatorController = Resources.Load("death_dilopho") as RuntimeAnimatorController;
    }


    /// <summary>
    /// angry, angry_low and angry_frill are separate bools, and each of these methods lowers the
    /// other two.
    /// </summary>
    void angry()
	{
		compsog.SetBool("attack", false);
		compsog.SetBool("hit", false);
		compsog.SetBool("eat", false);
		compsog.SetBool("jump", false);
		compsog.SetBool("run", false);
		compsog.SetBool("look", false);
		compsog.SetBool("angry", true);
		compsog.SetBool("angry_low", false);
		compsog.SetBool("angry_frill", false);
		compsog.SetBool("attack_frill", false);
		compsog.SetBool("zartillo", false);
		 compsog.SetBool("hit_fall", false);
	}

	void angry_low()
	{
		compsog.SetBool("attack", false);
		compsog.SetBool("hit", false);
		compsog.SetBool("eat", false);
		compsog.SetBool("jump", false);
		compsog.SetBool("run", false);
		compsog.SetBool("look", false);
		compsog.SetBool("angry", false);
		compsog.SetBool("angry_low", true);
		compsog.SetBool("angry_frill", false);
		compsog.SetBool("attack_frill", false);
		compsog.SetBool("zartillo", false);
		 compsog.SetBool("hit_fall", false);
	}

	void angry_frill()
	{
		compsog.SetBool("attack", false);
		compsog.SetBool("hit", false);
		compsog.SetBool("eat", false);
		compsog.SetBool("jump", false);
		compsog.SetBool("run", false);
		compsog.SetBool("look", false);
		compsog.SetBool("angry", false);
		compsog.SetBool("angry_low", false);
		compsog.SetBool("angry_frill", true);
		compsog.SetBool("attack_frill", false);
		compsog.SetBool("zartillo", false);
		 compsog.SetBool("hit_fall", false);
	}

	/// <summary>
	/// events_DILOPHO_compog spits only while a bool with this name is true on its dilopho
	/// Animator.
	/// </summary>
	void attack_frill()
	{
		compsog.SetBool("attack", false);
		compsog.SetBool("hit", false);
		compsog.SetBool("eat", false);
		compsog.SetBool("jump", false);
		compsog.SetBool("run", false);
		compsog.SetBool("look", false);
		compsog.SetBool("angry", false);
		compsog.SetBool("angry_low", false);
		compsog.SetBool("angry_frill", false);
		compsog.SetBool("attack_frill", true);
		compsog.SetBool("zartillo", false);
		compsog.SetBool("hit_fall", false);
	}

}
