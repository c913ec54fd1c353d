/*
 * Drives a stegosaurus Animator through bool parameters and runs a tail-spike attack sequence.
 * None of the private parameterless methods is called inside the class; they can be reached by
 * name, such as from animation events. Each state method sets its own bool true and the other
 * fourteen false, and every one of them returns early once "die" is true. The tail methods switch
 * target and collider objects on and off, slow the whole Animator to tail_slow_speed, and raise
 * "tail_off" so that Update ramps the speed back up to 1. Spikes spawns short-lived effect clones
 * and arms a timer that Update uses to show blood_corner and flag the player as hit.
 */
using UnityEngine;

public class events_STEGO4 : MonoBehaviour
{public Animator stego4;
    /// <summary>
    /// Animator playback speed during the tail sequence: slow_tail_on lowers it to tail_slow_speed,
    /// and Update raises it while "tail_off" is true, clamping it at 1.
    /// </summary>
    public float tail_speed;
    public GameObject target_tail;
    public GameObject tail_collider;

    public ParticleSystem spikes_PS;
    public GameObject spikeGO;
    public ParticleSystem spikes_blood_PS;
    public GameObject spike_bloodGO;
    public GameObject spike_bloodGO2;
    public GameObject spikes_pos;
    /// <summary>
    /// Latest clones made by Spikes; each call overwrites these references, but the timed Destroy
    /// calls still remove every clone.
    /// </summary>
    GameObject instantiatedObj;
    GameObject instantiatedObj2;
    GameObject instantiatedObj3;
    public GameObject body_target_off;
    public GameObject collider_target_off;
    public GameObject apunta_spikes;
    public GameObject blood_corner;
    /// <summary>
    /// Seconds since Spikes armed spike_hit_blood_corner; it is reset to 0 only when the delay in
    /// Update completes.
    /// </summary>
    float counter_blood_corner;
    bool spike_hit_blood_corner;
    public ParticleSystem spikes_hit;
    GameObject instantiatedPS;
    // Start is called before the first frame update
    void Start()
    {
        
    }

  

    /// <summary>
    /// Animator speed used while the tail is slowed; the default 0.1 plays animations at a tenth of
    /// normal rate.
    /// </summary>
    public float tail_slow_speed=0.1f;
    // Update is called once per frame
    void Update()
    {

 
       // Delayed hit effect: Spikes sets the flag, and this block waits until the counter passes
       // 0.3 s, then resets both so the effect fires once per arming. A second Spikes call during
       // the wait does not restart the counter, so the effect still fires 0.3 s after the first
       // call.
       if (spike_hit_blood_corner==true)
        {
            counter_blood_corner += Time.deltaTime;
            if (counter_blood_corner > 0.3)
            {
                blood_corner.SetActive(true);
                // Static flag on blood_corner_on, shared with any code that reads it, marking that
                // the player has been hit.
                blood_corner_on.player_been_hit = true;
                counter_blood_corner = 0;
                spike_hit_blood_corner = false;
            }
        }

        // Ramp after a slowed tail: speed grows by 3 per second, so from 0.1 at 60 frames per
        // second (about 0.05 per frame) it passes 1 after about 19 frames, roughly 0.3 s. It is
        // then clamped to exactly 1, and "tail_off" is cleared so the ramp stops.
        if (stego4.GetBool("tail_off") == true)
        {
            tail_speed += Time.deltaTime * 3;
            stego4.speed = tail_speed;
            if (tail_speed>1) { tail_speed = 1; stego4.SetBool("tail_off", false); }
        }
       




    }

    /// <summary>
    /// Fires the spike volley only while "spikes" is true, which enable_target_tail sets and
    /// disable_target_tail clears; otherwise the call does nothing.
    /// </summary>
    void Spikes()
    {
        if (stego4.GetBool("spikes") == true)
        {
            // Arms the delayed blood_corner effect that Update counts down.
            spike_hit_blood_corner = true;

            // Turns the spawn point toward apunta_spikes, with world up as the roll reference, so
            // the spike clone below is created facing it.
            spikes_pos.transform.LookAt(apunta_spikes.transform.position, Vector3.up);
            // The spike clone starts at spikes_pos, is then parented to apunta_spikes so it
            // follows that object, and lives for the duration of spikes_PS's main module.
            instantiatedObj = Instantiate(spikeGO, spikes_pos.transform.position ,spikes_pos.transform.rotation);
            instantiatedObj.SetActive(true);
            instantiatedObj.transform.parent = apunta_spikes.transform;
            Destroy(instantiatedObj, spikes_PS.main.duration);
            // Both blood clones keep their template's world position but take apunta_spikes's
            // rotation; they are parented to it and destroyed after 2 s.
            instantiatedObj2 = Instantiate(spike_bloodGO, spike_bloodGO.transform.position, apunta_spikes.transform.rotation);
            instantiatedObj2.SetActive(true);
            instantiatedObj2.transform.parent = apunta_spikes.transform;
            Destroy(instantiatedObj2, 2);
            instantiatedObj3 = Instantiate(spike_bloodGO2, spike_bloodGO2.transform.position, apunta_spikes.transform.rotation);
            instantiatedObj3.SetActive(true);
            instantiatedObj3.transform.parent = apunta_spikes.transform;
            Destroy(instantiatedObj3, 2);


        }

    }


    /// <summary>
    /// The body target and its collider are switched off before the "die" check, so they go off
    /// even for a dead animal. Only a living one gets the tail target, its collider and "spikes"
    /// turned on.
    /// </summary>
    void enable_target_tail()
    {
        body_target_off.SetActive(false);
        collider_target_off.SetActive(false);
        if (stego4.GetBool("die") == true) { return; }

        target_tail.SetActive(true);
        tail_collider.SetActive(true);
        stego4.SetBool("spikes", true);
    }
    
    /// <summary>
    /// Shows a spikes_hit clone at the tail target for 0.4 s and hides the target and its collider.
    /// It raises "tail_off" so Update ramps speed back to 1, and clears "spikes" so later Spikes
    /// calls do nothing. It has no "die" check.
    /// </summary>
    void disable_target_tail()
    {
        instantiatedPS = Instantiate(spikes_hit.gameObject, target_tail.transform.position, Quaternion.identity);
        instantiatedPS.gameObject.SetActive(true);
        Destroy(instantiatedPS,0.4f);
        target_tail.SetActive(false);
        tail_collider.SetActive(false);

        stego4.SetBool("tail_off", true);
        stego4.SetBool("spikes", false);
    }

    /// <summary>
    /// Restores the body target and its collider, hides the tail target, and sets Animator speed
    /// straight to 1 without the ramp; tail_speed itself keeps its value.
    /// </summary>
    void tail_speed1()
    {
        body_target_off.SetActive(true);
        collider_target_off.SetActive(true);

        target_tail.SetActive(false);
        tail_collider.SetActive(false);
        
        stego4.speed = 1;
    }

    /// <summary>
    /// Slows the whole Animator to tail_slow_speed. The body target is switched off before the
    /// "die" check, so a dead animal still loses it.
    /// </summary>
    void slow_tail_on()
    {
        body_target_off.SetActive(false);
        collider_target_off.SetActive(false);
        if (stego4.GetBool("die") == true) { return; }

        tail_speed = tail_slow_speed;
        stego4.speed = tail_speed;
    }

    /// <summary>
    /// Starts the Update ramp from the current tail_speed back up to 1.
    /// </summary>
    void slow_tail_off()
    {
        stego4.SetBool("tail_off", true);
    }

    /// <summary>
    /// Like every state method below, this returns at once if "die" is true; otherwise it leaves
    /// exactly one of the fifteen bools true.
    /// </summary>
    void sleep()
    {
        if (stego4.GetBool("die") == true) { return; }

        stego4.SetBool("sleep", true);

        

        stego4.SetBool("wakeup", false);
        stego4.SetBool("walk", false);
        stego4.SetBool("run", false);
        stego4.SetBool("attack_left", false);
        stego4.SetBool("attack_right", false);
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
    /// Clears "sleep" and raises "wakeup"; the guard means it cannot bring back a dead animal.
    /// </summary>
    void wakeup()
    {
        if (stego4.GetBool("die") == true) { return; }

        stego4.SetBool("sleep", false);
        stego4.SetBool("wakeup", true);


        stego4.SetBool("walk", false);
        stego4.SetBool("run", false);
        stego4.SetBool("attack_left", false);
        stego4.SetBool("attack_right", false);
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
    void walk()
    {
        if (stego4.GetBool("die") == true) { return; }

        stego4.SetBool("sleep", false);
        stego4.SetBool("wakeup", false);
        stego4.SetBool("walk", true);


        stego4.SetBool("run", false);
        stego4.SetBool("attack_left", false);
        stego4.SetBool("attack_right", false);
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
    /// Sets "die" only once, since the guard turns repeat calls into no-ops. From then on every
    /// guarded method returns early, so none of these methods can leave the dead state.
    /// </summary>
    void die()
    {
        if (stego4.GetBool("die") == true) { return; }
        stego4.SetBool("sleep", false);
        stego4.SetBool("wakeup", false);
        stego4.SetBool("walk", false);

        stego4.SetBool("run", false);
        stego4.SetBool("attack_left", false);
        stego4.SetBool("attack_right", false);
        stego4.SetBool("attack", false);
        stego4.SetBool("giro_left", false);
        stego4.SetBool("giro_right", false);
        stego4.SetBool("idle", false);
        stego4.SetBool("walk_back", false);
        stego4.SetBool("strafe_left", false);
        stego4.SetBool("strafe_right", false);
        stego4.SetBool("die", true);
        stego4.SetBool("hit", false);
    }

    void hit()
    {
        if (stego4.GetBool("die") == true) { return; }

        stego4.SetBool("sleep", false);
        stego4.SetBool("wakeup", false);
        stego4.SetBool("walk", false);
 
        stego4.SetBool("run", false);
        stego4.SetBool("attack_left", false);
        stego4.SetBool("attack_right", false);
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

    void run()
    {
        if (stego4.GetBool("die") == true) { return; }

        stego4.SetBool("sleep", false);
        stego4.SetBool("wakeup", false);
        stego4.SetBool("walk", false);
        stego4.SetBool("run", true);
        stego4.SetBool("attack_left", false);
        stego4.SetBool("attack_right", false);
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
    /// "giro_left" and "giro_right" are separate parameters; choosing one here clears the other.
    /// </summary>
    void giroleft()
    {
        if (stego4.GetBool("die") == true) { return; }
        stego4.SetBool("sleep", false);
        stego4.SetBool("wakeup", false);
        stego4.SetBool("walk", false);
    
        stego4.SetBool("run", false);
        stego4.SetBool("attack_left", false);
        stego4.SetBool("attack_right", false);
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
    void giroright()
    {
        if (stego4.GetBool("die") == true) { return; }
        stego4.SetBool("sleep", false);
        stego4.SetBool("wakeup", false);
        stego4.SetBool("walk", false);
        stego4.SetBool("run", false);
        stego4.SetBool("attack_left", false);
        stego4.SetBool("attack_right", false);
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

    void idle()
    {
        if (stego4.GetBool("die") == true) { return; }
        stego4.SetBool("sleep", false);
        stego4.SetBool("wakeup", false);
        stego4.SetBool("walk", false);
        stego4.SetBool("run", false);
        stego4.SetBool("attack_left", false);
        stego4.SetBool("attack_right", false);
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

    void walkback()
    {
        if (stego4.GetBool("die") == true) { return; }
        stego4.SetBool("sleep", false);
        stego4.SetBool("wakeup", false);
        stego4.SetBool("walk", false);
        stego4.SetBool("run", false);
        stego4.SetBool("attack_left", false);
        stego4.SetBool("attack_right", false);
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
    /// Raises "attack_left" and clears "attack_right", so only one attack side is active at a time.
    /// </summary>
    void attackleft()
    {
        if (stego4.GetBool("die") == true) { return; }
        stego4.SetBool("sleep", false);
        stego4.SetBool("wakeup", false);
        stego4.SetBool("walk", false);
        stego4.SetBool("run", false);
        stego4.SetBool("attack_left", true);
        stego4.SetBool("attack_right", false);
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

    void attackright()
    {
        if (stego4.GetBool("die") == true) { return; }
        stego4.SetBool("sleep", false);
        stego4.SetBool("wakeup", false);
        stego4.SetBool("walk", false);
        stego4.SetBool("run", false);
        stego4.SetBool("attack_left", false);
        stego4.SetBool("attack_right", true);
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
    /// "strafe_left" and "strafe_right" are exclusive in the same way as the turn and attack pairs.
    /// </summary>
    void strafeleft()
    {
        if (stego4.GetBool("die") == true) { return; }
        stego4.SetBool("sleep", false);
        stego4.SetBool("wakeup", false);
        stego4.SetBool("walk", false);
        stego4.SetBool("run", false);
        stego4.SetBool("attack_left", false);
        stego4.SetBool("attack_right", false);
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

    void straferight()
    {
        if (stego4.GetBool("die") == true) { return; }
        stego4.SetBool("sleep", false);
        stego4.SetBool("wakeup", false);
        stego4.SetBool("walk", false);
        stego4.SetBool("run", false);
        stego4.SetBool("attack_left", false);
        stego4.SetBool("attack_right", false);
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


}
