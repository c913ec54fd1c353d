/*
 * Sets the piranha Animator's four bools so that each call leaves exactly one of hit, die, die_two
 * and attack true. Awake also spawns a shock effect.
 */
using UnityEngine;

public class events_piranha : MonoBehaviour
{
	public Animator piranha;
	public GameObject piranha_shock;
	GameObject instashock;


	void Awake()
	{
		// The shock spawns 1.2 units above the piranha with its rotation and is destroyed after 2
		// seconds. Awake runs even if this component starts disabled.
		instashock = Instantiate (piranha_shock, piranha.gameObject.transform.position + new Vector3(0,1.2f,0), piranha.gameObject.transform.rotation) as GameObject; 
		instashock.SetActive (true); 
		Destroy (instashock,2);          
	}

    void Update()
    {
    
    }

	void hit()
	{
		piranha.SetBool ("hit", true);
		piranha.SetBool ("die", false);
		piranha.SetBool ("die_two", false);
		piranha.SetBool ("attack", false);
	}

	void die()
	{
		piranha.SetBool ("die", true);
		piranha.SetBool ("hit", false);
		piranha.SetBool ("die_two", false);
		piranha.SetBool ("attack", false);
	}

	void die_two()
	{
		piranha.SetBool ("die_two", true);
		piranha.SetBool ("hit", false);
		piranha.SetBool ("die", false);
		piranha.SetBool ("attack", false);
		// Only die_two swaps controllers, after writing its bools to the old controller. The as
		// cast yields null if the asset is missing or is not a RuntimeAnimatorController.
		piranha.runtimeAnimatorController = Resources.Load("death_piranha") as RuntimeAnimatorController;
	}

	void attack()
	{
		piranha.SetBool ("attack", true);
		piranha.SetBool ("hit", false);
		piranha.SetBool ("die", false);
		piranha.SetBool ("die_two", false);
	}


}
