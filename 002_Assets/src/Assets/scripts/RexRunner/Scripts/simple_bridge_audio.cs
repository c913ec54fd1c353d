/*
 * Drives a bridge's Animator and sound together. Each private method sets exactly one of six state
 * bools true and the other five false, so only one bridge state flag is on after any call. It then
 * plays a creak or step clip on bridge_audiosource. The creak, slot 0, is used by kruje3 at 0.5
 * and by idle_balancea at 0.25. The step, slot 1, is used at 0.5 by the four step states.
 */
using UnityEngine;

public class simple_bridge_audio : MonoBehaviour
{
    /// <summary>
    /// A separately assigned source, not one fetched from this GameObject, so the sound can come
    /// from wherever the bridge's AudioSource sits.
    /// </summary>
    public AudioSource bridge_audiosource;
    /// <summary>
    /// Needs at least two clips: index 0 for the creak and sway, index 1 for steps.
    /// </summary>
    public AudioClip[] bridge_sfx;
    public Animator bridge;


    // Start is called before the first frame update
    void Start()
    {

    }

    /// <summary>
    /// Adding a seventh state means adding its false line to every method here, or two flags could
    /// end up true together.
    /// </summary>
    private void Play_kruje3()
    {
        bridge.SetBool("kruje3", true);
        bridge.SetBool("pisa_alante", false);
        bridge.SetBool("pisa_alante_centro", false);
        bridge.SetBool("idle_balancea", false);
        bridge.SetBool("pisa_tras", false);
        bridge.SetBool("pisa_tras_centro", false);
        bridge_audiosource.clip = bridge_sfx[0];
        bridge_audiosource.volume = 0.5f;
        bridge_audiosource.Play();
    }
    private void Play_pisalante()
    {
        bridge.SetBool("kruje3", false);
        bridge.SetBool("pisa_alante", true);
        bridge.SetBool("pisa_alante_centro", false);
        bridge.SetBool("idle_balancea", false);
        bridge.SetBool("pisa_tras", false);
        bridge.SetBool("pisa_tras_centro", false);
        bridge_audiosource.clip = bridge_sfx[1];
        bridge_audiosource.volume = 0.5f;
        bridge_audiosource.Play();
    }
    private void Play_pisalante_centro()
    {
        bridge.SetBool("kruje3", false);
        bridge.SetBool("pisa_alante", false);
        bridge.SetBool("pisa_alante_centro", true);
        bridge.SetBool("idle_balancea", false);
        bridge.SetBool("pisa_tras", false);
        bridge.SetBool("pisa_tras_centro", false);
        bridge_audiosource.clip = bridge_sfx[1];
        bridge_audiosource.volume = 0.5f;
        bridge_audiosource.Play();
    }
    /// <summary>
    /// The sway plays the creak at half the volume of the other states.
    /// </summary>
    private void Play_idle_balancea()
    {
        bridge.SetBool("kruje3", false);
        bridge.SetBool("pisa_alante", false);
        bridge.SetBool("pisa_alante_centro", false);
        bridge.SetBool("idle_balancea", true);
        bridge.SetBool("pisa_tras", false);
        bridge.SetBool("pisa_tras_centro", false);
        bridge_audiosource.clip = bridge_sfx[0];
        bridge_audiosource.volume = 0.25f;
        bridge_audiosource.Play();
    }
    private void Play_pisatras()
    {
        bridge.SetBool("kruje3", false);
        bridge.SetBool("pisa_alante", false);
        bridge.SetBool("pisa_alante_centro", false);
        bridge.SetBool("idle_balancea", false);
        bridge.SetBool("pisa_tras", true);
        bridge.SetBool("pisa_tras_centro", false);
        bridge_audiosource.clip = bridge_sfx[1];
        bridge_audiosource.volume = 0.5f;
        bridge_audiosource.Play();
    }
    private void Play_pisatras_centro()
    {
        bridge.SetBool("kruje3", false);
        bridge.SetBool("pisa_alante", false);
        bridge.SetBool("pisa_alante_centro", false);
        bridge.SetBool("idle_balancea", false);
        bridge.SetBool("pisa_tras", false);
        bridge.SetBool("pisa_tras_centro", true);
        bridge_audiosource.clip = bridge_sfx[1];
        bridge_audiosource.volume = 0.5f;
        bridge_audiosource.Play();
    }
}
