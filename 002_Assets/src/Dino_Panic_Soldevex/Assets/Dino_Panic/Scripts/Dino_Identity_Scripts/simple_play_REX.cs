/*
 * Runs the T-rex's damage as a shrinking health bar, the destruction of its current target and its
 * sounds, through private methods Unity reaches by name. Continuar calls energia while the current
 * target is active. energia works out a per-hit reduction from the static rexplosion flag or the
 * saved weapon upgrade, rescales the bar, and when the bar is empty marks the target inactive,
 * raises REX_Fighting_Manager.rexdie, spawns a destruction effect on the target chosen by legleft
 * and sends die to the root object. health_bar_off and health_bar_on toggle the health box and the
 * root Animator cached by energia or Continuar_animacion.
 */
using UnityEngine;
public class simple_play_REX : MonoBehaviour
{

    /// <summary>
    /// Only decremented and reset to 10 in this class; its initial 40 is what Start tests when
    /// picking the starting reduction.
    /// </summary>
    private int energy= 40 ;
    /// <summary>
    /// Horizontal scale of the health bar, from 1 when full; each hit subtracts redux_bar.
    /// </summary>
    private float health_scalex = 1;
    private Transform obj;
    public GameObject health_box;
    private GameObject raiz;
    public GameObject health;
    private Vector3 health_scale;
    private Animator poton, putin;
    public GameObject mesh_renderer;
    /// <summary>
    /// The Play_ methods index this up to 19, so it needs at least twenty clips.
    /// </summary>
    public AudioClip[] rex_sfx;
    public GameObject disappear_target;
    /// <summary>
    /// Static and shared by every instance: when true energia destroys disappear_target, when false
    /// disappear_target2.
    /// </summary>
    public static bool legleft = true;
    /// <summary>
    /// Cleared when the bar empties; after that Continuar neither shows the health box nor calls
    /// energia on this component.
    /// </summary>
    private bool rex_target_activo = true;
    GameObject instantiatedObj;
    public GameObject rex_target_destroyed_fx;
    /// <summary>
    /// Fraction of the bar removed per hit; energia recomputes it, but keeps the previous value
    /// when the saved weapon is none of 0 to 3.
    /// </summary>
    float redux_bar = 0.05f;

    public GameObject disa_target_sprite;
    public GameObject disappear_target2;
    public GameObject disa_target_sprite2;
    /// <summary>
    /// Static; while true every hit removes a fixed 0.02, fifty hits from a full bar.
    /// </summary>
    public static bool rexplosion;

    void Start()
    {
        // energy still holds its initializer of 40 here, so the first branch applies: 0.025 per
        // hit, forty hits to empty.
        if (energy == 40) { redux_bar = 0.025f; }
        if (energy == 10) { redux_bar = 0.1f; }
        if (energy == 5) { redux_bar = 0.2f; }



        putin = GetComponent<Animator>();

    }
    /// <summary>
    /// Clears the die bool on this object's Animator.
    /// </summary>
    void die_rex_off() { putin.SetBool("die", false); }
    void muerte_disable()
    {
        obj = transform.root;
        raiz = this.obj.gameObject;
        raiz.SetActive(false);
    }

    private void mesh_enable()
    {
        mesh_renderer.SetActive(true);
    }
    private void mesh_disable()
    {
        mesh_renderer.SetActive(false);
    }
   
    private void Continuar()
    {
        if(rex_target_activo) 
            health_box.SetActive(true);


        if (rex_target_activo) energia();
    }
 
    private void Continuar_animacion()
    {
        obj = transform.root;
        poton = obj.GetComponent<Animator>();
        poton.speed = 1;
    }
  
    void health_bar_off()
    {
        if (health_box != null)
        {
            health_box.SetActive(false);
        }
        // poton is null until energia or Continuar_animacion has fetched the root Animator, hence
        // the check.
        if (poton != null) poton.enabled = false;
    }
    void health_bar_on()
    {
        if (health_box != null)
        {
            health_box.SetActive(true);
        }
        if (poton != null) poton.enabled = true;
    }
    void energia()
    {
        if (energy > 0) energy--;

        Debug.Log("rexplosion "+ rexplosion);

        // rexplosion takes precedence over any weapon setting.
        if (rexplosion) { redux_bar = 0.02f; }

        else
        {
            int w = PlayerPrefs.GetInt("current_weapon");
            // Upgrade level plus one over 24: level 0 removes about 0.042 per hit (24 hits), level
            // 2 removes 0.125 (8 hits).
            if (w == 0 || w == 1) { redux_bar = (PlayerPrefs.GetInt("W1U1") + 1) / 24.0f; }

            // Weapons 2 and 3 divide by 32, so level 0 needs 32 hits and level 3 needs 8.
            if (w == 2) { redux_bar = (PlayerPrefs.GetInt("W2U1") + 1) / 32.0f; }

            if (w == 3) { redux_bar = (PlayerPrefs.GetInt("W3U1") + 1) / 32.0f; }
        }
       
      // The last hit can overshoot, e.g. 0.1 left minus 0.125 gives -0.025, which is why the death
      // test uses <= 0.
      health_scalex -= redux_bar;

        rex_glow.REX_GLOW = true;

        // The bar is rescaled before the death test, so on the killing hit it shows that zero or
        // negative width.
        health_scale = new Vector3(health_scalex, 0.6f, .6f);
        health.transform.localScale = health_scale;
        obj = transform.root;
        poton = obj.GetComponent<Animator>();
        

        if (health_scalex <= 0)
        {
            rex_target_activo = false;
            // Energy and scale are reset for the next target, but the bar object keeps its last
            // scale until a later hit rescales it.
            energy = 10;
            health_scalex = 1;
            health_box.SetActive(false);

            // Static flag, raised when a target of any rex instance is destroyed.
            REX_Fighting_Manager.rexdie = true;
            if (legleft)
            {
                // The effect is spawned at the chosen target and parented to it so it follows,
                // destroyed after two seconds, and the target's sprite is hidden.
                instantiatedObj = Instantiate(rex_target_destroyed_fx, disappear_target.transform.position, disappear_target.transform.rotation);
                instantiatedObj.SetActive(true);
                instantiatedObj.transform.parent = disappear_target.transform;

                Destroy(instantiatedObj, 2f);
                disa_target_sprite.SetActive(false);
            }
            else
            {
                instantiatedObj = Instantiate(rex_target_destroyed_fx, disappear_target2.transform.position, disappear_target2.transform.rotation);
                instantiatedObj.SetActive(true);
                instantiatedObj.transform.parent = disappear_target2.transform;
               
                Destroy(instantiatedObj, 2f);
                disa_target_sprite2.SetActive(false);
            }

            // SendMessage calls die on the scripts of the root object.
            poton.SendMessage("die");
        }

    }

    //SFX
    
    void Play_back_hurt()
    {
        GetComponent<AudioSource>().clip = rex_sfx[16];
        GetComponent<AudioSource>().Play();
    }

    void Play_rex_walkback()
    {
        GetComponent<AudioSource>().clip = rex_sfx[15];
        GetComponent<AudioSource>().Play();
    }

    void Play_rex_idle()
    {
        GetComponent<AudioSource>().clip = rex_sfx[0];
        GetComponent<AudioSource>().Play();
    }
    void Play_rex_idle_short_growl()
    {
        GetComponent<AudioSource>().clip = rex_sfx[19];
        GetComponent<AudioSource>().Play();
    }
    void Play_rex_idle_eat()
    {
        GetComponent<AudioSource>().clip = rex_sfx[17];
        GetComponent<AudioSource>().Play();
    }
    void Play_rex_angry()
    {
        GetComponent<AudioSource>().clip = rex_sfx[1];
        GetComponent<AudioSource>().Play();
    }

    void Play_rex_eat()
    {
        GetComponent<AudioSource>().clip = rex_sfx[2];
        GetComponent<AudioSource>().Play();
    }

    void Play_rex_hurt()
    {
        GetComponent<AudioSource>().clip = rex_sfx[3];
        GetComponent<AudioSource>().Play();
    }

    void Play_tail_whip()
    {
        GetComponent<AudioSource>().clip = rex_sfx[4];
        GetComponent<AudioSource>().Play();
    }
    void Play_rex_stepA()
    {
        GetComponent<AudioSource>().clip = rex_sfx[5];
        GetComponent<AudioSource>().Play();
    }
    void Play_rex_stepB()
    {
        GetComponent<AudioSource>().clip = rex_sfx[6];
        GetComponent<AudioSource>().Play();
    }

    void Play_atak_HEAD()
    {
        GetComponent<AudioSource>().clip = rex_sfx[7];
        GetComponent<AudioSource>().Play();
    }

    void Play_atak_head_HIT()
    {
        GetComponent<AudioSource>().clip = rex_sfx[18];
        GetComponent<AudioSource>().Play();
    }

    void Play_rex_idle_short()
    {
        GetComponent<AudioSource>().clip = rex_sfx[8];
        GetComponent<AudioSource>().Play();
    }

    void Play_rex_grunt_short()
    {
        GetComponent<AudioSource>().clip = rex_sfx[9];
        GetComponent<AudioSource>().Play();
    }

    void Play_rex_tail_NO_HIT()
    {
        GetComponent<AudioSource>().clip = rex_sfx[10];
        GetComponent<AudioSource>().Play();
    }

    void Play_rex_idle_B_short()
    {
        GetComponent<AudioSource>().clip = rex_sfx[11];
        GetComponent<AudioSource>().Play();
    }

    void Play_rex_jump_SUBE()
    {
        GetComponent<AudioSource>().clip = rex_sfx[12];
        GetComponent<AudioSource>().Play();
    }

    void Play_rex_jump_BAJA()
    {
        GetComponent<AudioSource>().clip = rex_sfx[13];
        GetComponent<AudioSource>().Play();
    }
    void Play_rex_DIE()
    {
        GetComponent<AudioSource>().clip = rex_sfx[14];
        GetComponent<AudioSource>().Play();
    }

}
