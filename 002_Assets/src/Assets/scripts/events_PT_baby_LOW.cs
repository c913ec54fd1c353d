/*
 * Sets the ptero Animator's flight, landing and death bools, one method per event name. Each
 * method raises its own bool but lowers only some of the others. fly and soar leave land
 * untouched, die leaves take_off untouched, die_two leaves take_off untouched, and no method here
 * lowers die_two.
 */
using UnityEngine;

public class events_PT_baby_LOW : MonoBehaviour
{
    public Animator ptero;
 
    void Update()
    {
        
    }

    void die_two()
	{
		ptero.SetBool ("fly", false);
		ptero.SetBool ("land", false);
		ptero.SetBool ("soar", false);
		ptero.SetBool ("die", false);
		ptero.SetBool ("die_two", true);
	}

    void fly()
    {
        ptero.SetBool("fly", true);
        ptero.SetBool("take_off", false);
        ptero.SetBool("soar", false);
        ptero.SetBool("die", false);
    }

	void soar()
	{
		ptero.SetBool ("fly", false);
		ptero.SetBool ("take_off", false);
		ptero.SetBool ("soar", true);
		ptero.SetBool ("die", false);
	}


	void die()
	{
		ptero.SetBool ("fly", false);
		ptero.SetBool ("land", false);
		ptero.SetBool ("soar", false);
		ptero.SetBool ("die", true);


	}
	void take_off()
	{
		ptero.SetBool ("fly", false);
		ptero.SetBool ("soar", false);
		ptero.SetBool ("take_off", true);
		ptero.SetBool ("die", false);

	}

}
