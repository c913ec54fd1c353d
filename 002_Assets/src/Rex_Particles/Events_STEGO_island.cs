/*
 * Switches the bool parameters of the stego4 Animator so that one state flag is true and the other
 * fifteen are false, and spawns a timed copy of a spike object. Unity can call these private,
 * parameterless methods by name, for example from animation event keyframes, and no method here
 * calls another. Every state method reads die first and returns at once when it is set, so once
 * die() has run, the parameters stop changing through this script. Spikes() is independent of the
 * flags: it clones spikeGO at the pose of spikes_pos and removes the clone after the duration of
 * spikes_PS.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class Events_STEGO_island : MonoBehaviour {

    /// <summary>
    /// Animator that every state method reads and writes; if it is left unassigned, the first
    /// GetBool call fails with an exception before any flag changes.
    /// </summary>
    public Animator stego4;
    /// <summary>
    /// Only its main.duration is read, as the lifetime in seconds given to each spike clone; this
    /// script never plays or stops it.
    /// </summary>
    public ParticleSystem spikes_PS;
    /// <summary>
    /// Template cloned by Spikes(); because the clone is switched on right after creation, the
    /// template itself can stay disabled in the scene.
    /// </summary>
    public GameObject spikeGO;
    /// <summary>
    /// Its transform supplies the world position and rotation of each new clone, read at the moment
    /// Spikes() runs, so moving it moves later spawns only.
    /// </summary>
    public  GameObject spikes_pos;
    /// <summary>
    /// Holds only the latest clone; a newer call overwrites it, but an older clone is still removed
    /// by its own Destroy timer.
    /// </summary>
    private GameObject instantiatedObj;
    public GameObject apunta_spikes;
    private ParticleSystem instantiatedPS;

    // Use this for initialization
    void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
        
    }


    //Particulas Stegosaurus

    //Spikes attack

    void Spikes()
    {
        // The die guard does not apply here, so spikes still spawn after death; the as cast keeps
        // the result typed as GameObject.
        instantiatedObj = Instantiate(spikeGO, spikes_pos.transform.position, spikes_pos.transform.rotation) as GameObject;
        // A clone copies the active state of its template, so without this line a disabled spikeGO
        // would produce disabled clones.
        instantiatedObj.SetActive(true);
        // A delayed Destroy removes the clone that many seconds later; for example, a duration of
        // 1.5 gives each burst 1.5 s, and overlapping calls each keep their own timer.
        Destroy(instantiatedObj, spikes_PS.main.duration);
    }

    void enable_target_tail()
    {
    }

    void disable_target_tail()
    {
    }

    void tail_speed1()
    {
    }

    void slow_tail_on()
    {
    }


    void slow_tail_off()
    {
    }

    #region ANIMATION EVENTS


    /// <summary>
    /// Afterwards sleep is the only true flag among the sixteen this script writes, whatever was
    /// true before.
    /// </summary>
    void sleep()
    {
        // The same guard opens all fifteen state methods: once die is true, none of them writes
        // anything, so this script cannot undo death.
        if (stego4.GetBool("die"))
        {
            return;
        }

        // All sixteen writes happen within one call, before the Animator next evaluates its
        // transitions, so their order here does not change the outcome.
        stego4.SetBool("sleep", true);
        stego4.SetBool("wakeup", false);
        stego4.SetBool("lay_down", false);
        stego4.SetBool("walk", false);
        stego4.SetBool("run", false);
        stego4.SetBool("attack_left", false);
        stego4.SetBool("attack_island", false);
        stego4.SetBool("attack", false);
        stego4.SetBool("giro_left", false);
        stego4.SetBool("giro_right", false);
        stego4.SetBool("idle", false);
        stego4.SetBool("walk_back", false);
        stego4.SetBool("strafe_left", false);
        stego4.SetBool("strafe_right", false);
        // die is already false when this line is reached, because the guard returned otherwise, so
        // this write leaves it unchanged.
        stego4.SetBool("die", false);
        stego4.SetBool("hit", false);
    }

    /// <summary>
    /// The same pattern with wakeup as the true flag; for example, a call made while sleep is true
    /// turns sleep off and wakeup on.
    /// </summary>
    void wakeup()
    {
        if (stego4.GetBool("die"))
        {
            return;
        }

        stego4.SetBool("sleep", false);
        stego4.SetBool("wakeup", true);
        stego4.SetBool("lay_down", false);
        stego4.SetBool("walk", false);
        stego4.SetBool("run", false);
        stego4.SetBool("attack_left", false);
        stego4.SetBool("attack_island", false);
        stego4.SetBool("attack", false);
        stego4.SetBool("giro_left", false);
        stego4.SetBool("giro_right", false);
        stego4.SetBool("idle", false);
        stego4.SetBool("walk_back", false);
        stego4.SetBool("strafe_left", false);
        stego4.SetBool("strafe_right", false);
        stego4.SetBool("die", false);
        stego4.SetBool("hit", false);
    }

    /// <summary>
    /// Example: with run true and die false, this turns run off and walk on; with die true, it
    /// returns and leaves run on and walk off.
    /// </summary>
    void walk()
    {
        if (stego4.GetBool("die"))
        {
            return;
        }

        stego4.SetBool("sleep", false);
        stego4.SetBool("wakeup", false);
        stego4.SetBool("lay_down", false);
        stego4.SetBool("walk", true);
        stego4.SetBool("run", false);
        stego4.SetBool("attack_left", false);
        stego4.SetBool("attack_island", false);
        stego4.SetBool("attack", false);
        stego4.SetBool("giro_left", false);
        stego4.SetBool("giro_right", false);
        stego4.SetBool("idle", false);
        stego4.SetBool("walk_back", false);
        stego4.SetBool("strafe_left", false);
        stego4.SetBool("strafe_right", false);
        stego4.SetBool("die", false);
        stego4.SetBool("hit", false);
    }

    /// <summary>
    /// A second call finds die already true and returns at the guard, so repeated calls leave the
    /// parameters exactly as the first call left them.
    /// </summary>
    void die()
    {
        if (stego4.GetBool("die"))
        {
            return;
        }

        stego4.SetBool("sleep", false);
        stego4.SetBool("wakeup", false);
        stego4.SetBool("lay_down", false);
        stego4.SetBool("walk", false);
        stego4.SetBool("run", false);
        stego4.SetBool("attack_left", false);
        stego4.SetBool("attack_island", false);
        stego4.SetBool("attack", false);
        stego4.SetBool("giro_left", false);
        stego4.SetBool("giro_right", false);
        stego4.SetBool("idle", false);
        stego4.SetBool("walk_back", false);
        stego4.SetBool("strafe_left", false);
        stego4.SetBool("strafe_right", false);
        // The only line in the class that sets die to true; from here on, every state method stops
        // at its guard.
        stego4.SetBool("die", true);
        stego4.SetBool("hit", false);
    }
    /// <summary>
    /// hit stays true until another state method runs, because each of them clears it and nothing
    /// else here resets it.
    /// </summary>
    void hit()
    {
        if (stego4.GetBool("die"))
        {
            return;
        }

        stego4.SetBool("sleep", false);
        stego4.SetBool("wakeup", false);
        stego4.SetBool("lay_down", false);
        stego4.SetBool("walk", false);
        stego4.SetBool("run", false);
        stego4.SetBool("attack_left", false);
        stego4.SetBool("attack_island", false);
        stego4.SetBool("attack", false);
        stego4.SetBool("giro_left", false);
        stego4.SetBool("giro_right", false);
        stego4.SetBool("idle", false);
        stego4.SetBool("walk_back", false);
        stego4.SetBool("strafe_left", false);
        stego4.SetBool("strafe_right", false);
        stego4.SetBool("die", false);
        stego4.SetBool("hit", true);
    }

    /// <summary>
    /// Example: after walk(), this sets walk false and run true and leaves the other fourteen flags
    /// false.
    /// </summary>
    void run()
    {
        if (stego4.GetBool("die"))
        {
            return;
        }

        stego4.SetBool("sleep", false);
        stego4.SetBool("wakeup", false);
        stego4.SetBool("lay_down", false);
        stego4.SetBool("walk", false);
        stego4.SetBool("run", true);
        stego4.SetBool("attack_left", false);
        stego4.SetBool("attack_island", false);
        stego4.SetBool("attack", false);
        stego4.SetBool("giro_left", false);
        stego4.SetBool("giro_right", false);
        stego4.SetBool("idle", false);
        stego4.SetBool("walk_back", false);
        stego4.SetBool("strafe_left", false);
        stego4.SetBool("strafe_right", false);
        stego4.SetBool("die", false);
        stego4.SetBool("hit", false);
    }

    /// <summary>
    /// giro_left and giro_right are cleared by every method except their own, so a call from here
    /// never leaves both true.
    /// </summary>
    void giroleft()
    {
        if (stego4.GetBool("die"))
        {
            return;
        }

        stego4.SetBool("sleep", false);
        stego4.SetBool("wakeup", false);
        stego4.SetBool("lay_down", false);
        stego4.SetBool("walk", false);
        stego4.SetBool("run", false);
        stego4.SetBool("attack_left", false);
        stego4.SetBool("attack_island", false);
        stego4.SetBool("attack", false);
        stego4.SetBool("giro_left", true);
        stego4.SetBool("giro_right", false);
        stego4.SetBool("idle", false);
        stego4.SetBool("walk_back", false);
        stego4.SetBool("strafe_left", false);
        stego4.SetBool("strafe_right", false);
        stego4.SetBool("die", false);
        stego4.SetBool("hit", false);
    }

    /// <summary>
    /// The mirror of giroleft(): giro_right becomes true and giro_left is cleared.
    /// </summary>
    void giroright()
    {
        if (stego4.GetBool("die"))
        {
            return;
        }

        stego4.SetBool("sleep", false);
        stego4.SetBool("wakeup", false);
        stego4.SetBool("lay_down", false);
        stego4.SetBool("walk", false);
        stego4.SetBool("run", false);
        stego4.SetBool("attack_left", false);
        stego4.SetBool("attack_island", false);
        stego4.SetBool("attack", false);
        stego4.SetBool("giro_left", false);
        stego4.SetBool("giro_right", true);
        stego4.SetBool("idle", false);
        stego4.SetBool("walk_back", false);
        stego4.SetBool("strafe_left", false);
        stego4.SetBool("strafe_right", false);
        stego4.SetBool("die", false);
        stego4.SetBool("hit", false);
    }

    /// <summary>
    /// Every other state method clears idle, so it stays false until this method runs again.
    /// </summary>
    void idle()
    {
        if (stego4.GetBool("die"))
        {
            return;
        }

        stego4.SetBool("sleep", false);
        stego4.SetBool("wakeup", false);
        stego4.SetBool("lay_down", false);
        stego4.SetBool("walk", false);
        stego4.SetBool("run", false);
        stego4.SetBool("attack_left", false);
        stego4.SetBool("attack_island", false);
        stego4.SetBool("attack", false);
        stego4.SetBool("giro_left", false);
        stego4.SetBool("giro_right", false);
        stego4.SetBool("idle", true);
        stego4.SetBool("walk_back", false);
        stego4.SetBool("strafe_left", false);
        stego4.SetBool("strafe_right", false);
        stego4.SetBool("die", false);
        stego4.SetBool("hit", false);
    }

    /// <summary>
    /// walk_back is a separate parameter from walk; this call clears walk, and walk() clears
    /// walk_back.
    /// </summary>
    void walkback()
    {
        if (stego4.GetBool("die"))
        {
            return;
        }

        stego4.SetBool("sleep", false);
        stego4.SetBool("wakeup", false);
        stego4.SetBool("lay_down", false);
        stego4.SetBool("walk", false);
        stego4.SetBool("run", false);
        stego4.SetBool("attack_left", false);
        stego4.SetBool("attack_island", false);
        stego4.SetBool("attack", false);
        stego4.SetBool("giro_left", false);
        stego4.SetBool("giro_right", false);
        stego4.SetBool("idle", false);
        stego4.SetBool("walk_back", true);
        stego4.SetBool("strafe_left", false);
        stego4.SetBool("strafe_right", false);
        stego4.SetBool("die", false);
        stego4.SetBool("hit", false);
    }

    /// <summary>
    /// attack_left and attack_island are separate flags, and each of their methods clears the
    /// other.
    /// </summary>
    void attackleft()
    {
        if (stego4.GetBool("die"))
        {
            return;
        }

        stego4.SetBool("sleep", false);
        stego4.SetBool("wakeup", false);
        stego4.SetBool("lay_down", false);
        stego4.SetBool("walk", false);
        stego4.SetBool("run", false);
        stego4.SetBool("attack_left", true);
        stego4.SetBool("attack_island", false);
        stego4.SetBool("attack", false);
        stego4.SetBool("giro_left", false);
        stego4.SetBool("giro_right", false);
        stego4.SetBool("idle", false);
        stego4.SetBool("walk_back", false);
        stego4.SetBool("strafe_left", false);
        stego4.SetBool("strafe_right", false);
        stego4.SetBool("die", false);
        stego4.SetBool("hit", false);
    }
    /// <summary>
    /// The method name matches the flag it sets; like every other guarded method, it does nothing
    /// after death.
    /// </summary>
    void attack_island()
    {
        if (stego4.GetBool("die"))
        {
            return;
        }

        stego4.SetBool("sleep", false);
        stego4.SetBool("wakeup", false);
        stego4.SetBool("lay_down", false);
        stego4.SetBool("walk", false);
        stego4.SetBool("run", false);
        stego4.SetBool("attack_left", false);
        stego4.SetBool("attack_island", true);
        stego4.SetBool("attack", false);
        stego4.SetBool("giro_left", false);
        stego4.SetBool("giro_right", false);
        stego4.SetBool("idle", false);
        stego4.SetBool("walk_back", false);
        stego4.SetBool("strafe_left", false);
        stego4.SetBool("strafe_right", false);
        stego4.SetBool("die", false);
        stego4.SetBool("hit", false);
    }

    /// <summary>
    /// strafe_left and strafe_right are cleared by every method except their own, so they are never
    /// both set by this script.
    /// </summary>
    void strafeleft()
    {
        if (stego4.GetBool("die"))
        {
            return;
        }

        stego4.SetBool("sleep", false);
        stego4.SetBool("wakeup", false);
        stego4.SetBool("lay_down", false);
        stego4.SetBool("walk", false);
        stego4.SetBool("run", false);
        stego4.SetBool("attack_left", false);
        stego4.SetBool("attack_island", false);
        stego4.SetBool("attack", false);
        stego4.SetBool("giro_left", false);
        stego4.SetBool("giro_right", false);
        stego4.SetBool("idle", false);
        stego4.SetBool("walk_back", false);
        stego4.SetBool("strafe_left", true);
        stego4.SetBool("strafe_right", false);
        stego4.SetBool("die", false);
        stego4.SetBool("hit", false);
    }

    /// <summary>
    /// The mirror of strafeleft(): strafe_right becomes true and strafe_left is cleared.
    /// </summary>
    void straferight()
    {
        if (stego4.GetBool("die"))
        {
            return;
        }

        stego4.SetBool("sleep", false);
        stego4.SetBool("wakeup", false);
        stego4.SetBool("lay_down", false);
        stego4.SetBool("walk", false);
        stego4.SetBool("run", false);
        stego4.SetBool("attack_left", false);
        stego4.SetBool("attack_island", false);
        stego4.SetBool("attack", false);
        stego4.SetBool("giro_left", false);
        stego4.SetBool("giro_right", false);
        stego4.SetBool("idle", false);
        stego4.SetBool("walk_back", false);
        stego4.SetBool("strafe_left", false);
        stego4.SetBool("strafe_right", true);
        stego4.SetBool("die", false);
        stego4.SetBool("hit", false);
    }

    /// <summary>
    /// The flag set here is lay_down, spelled with an underscore unlike the method name, so a
    /// rename must keep the parameter string as it is.
    /// </summary>
    void laydown()
    {
        if (stego4.GetBool("die"))
        {
            return;
        }

        stego4.SetBool("sleep", false);
        stego4.SetBool("wakeup", false);
        stego4.SetBool("lay_down", true);
        stego4.SetBool("walk", false);
        stego4.SetBool("run", false);
        stego4.SetBool("attack_left", false);
        stego4.SetBool("attack_island", false);
        stego4.SetBool("attack", false);
        stego4.SetBool("giro_left", false);
        stego4.SetBool("giro_right", false);
        stego4.SetBool("idle", false);
        stego4.SetBool("walk_back", false);
        stego4.SetBool("strafe_left", false);
        stego4.SetBool("strafe_right", false);
        stego4.SetBool("die", false);
        stego4.SetBool("hit", false);
    }
    #endregion
}
