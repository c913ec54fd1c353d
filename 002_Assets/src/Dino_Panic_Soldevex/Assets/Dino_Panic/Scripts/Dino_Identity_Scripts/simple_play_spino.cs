/*
 * Runs a spinosaurus's damage as a health bar reduced according to the equipped weapon's saved
 * upgrade, and its sounds, through private methods Unity reaches by name. Continuar shows the
 * health box and always calls energia, which lights the health glow, subtracts the weapon-based
 * amount from the bar's x scale and, when the bar is empty, hides the health box, both collision
 * objects and target_rota, sends die to the root object and freezes the root Animator.
 * Continuar_animacion sets that Animator's speed back to 1, and health_bar_off and health_bar_on
 * toggle it together with the health box. Each Play_ method plays a spino_sfx clip at full volume.
 */
using System.Collections.Generic;
using UnityEngine;
public class simple_play_spino : MonoBehaviour
{

    private int energy= 8 ;
    /// <summary>
    /// Bar width starting at 1; it is never reset, so it keeps falling on every later energia call.
    /// </summary>
    private float health_scalex = 1;
    private Transform obj;
    [SerializeField] public GameObject health_box;
    [SerializeField] public GameObject mesh_renderer;
    [SerializeField] public List<SpriteRenderer> health;
    /// <summary>
    /// Root Animator; null until Continuar_animacion or energia fetches it.
    /// </summary>
    private Animator poton;
    private GameObject raiz;
    /// <summary>
    /// The Play_ methods index this from 0 to 8, so it needs at least nine clips.
    /// </summary>
    [SerializeField] public AudioClip[] spino_sfx;
    private Vector3 health_scale;

    public GameObject health_bar;
    public GameObject target_rota;
    public GameObject spino_collision;
    public GameObject spino_head_collision;

    public GameObject health_glow;
    void Start()
        {
        
        }
	 /// <summary>
	 /// No guard here: every call reaches energia and lowers the bar, even once it is empty.
	 /// </summary>
	 void Continuar()
        {
        health_box.SetActive(true);

                energia();
        }
    void Continuar_animacion()
        {
        obj = transform.root;
        poton = obj.GetComponent<Animator>();
        poton.speed = 1;
        }
    private void mesh_enable()
        {

        mesh_renderer.SetActive(true);
        }
    private void mesh_disable()
        {
        mesh_renderer.SetActive(false);
        }
    void muerte_disable()
        {
        obj = transform.root;
        raiz = this.obj.gameObject;
        raiz.SetActive(false);
        }
    void health_bar_off()
    {
        if (health_box != null)
            {
            health_box.SetActive(false);
            }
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
        health_glow.SetActive(true);
        obj = transform.root;
        poton = obj.GetComponent<Animator>();

        int w = PlayerPrefs.GetInt("current_weapon");
        // Weapons 0 and 1 remove (level + 1) / 12, so level 0 empties the bar in 12 hits and level
        // 2 in 4.
        if (w == 0 || w == 1)
        {
        health_scalex -= (PlayerPrefs.GetInt("W1U1") + 1) / 12.0f;
        }
        // Weapons 2 and 3 remove half as much, 24 hits at level 0; any other weapon value leaves
        // the bar unchanged although the glow still turns on.
        if (w == 2)
        {
        health_scalex -= (PlayerPrefs.GetInt("W2U1") + 1) / 24.0f;
        }
        if (w == 3)
        {
        health_scalex -= (PlayerPrefs.GetInt("W3U1") + 1) / 24.0f;
        }

        rex_glow.REX_GLOW = true;
        // Only x changes; y and z stay at 1 and 0.6.
        health_scale = new Vector3(health_scalex, 1, .6f);
        health_bar.transform.localScale = health_scale;
        // <= catches a last hit that overshoots zero, e.g. 0.2 left minus 0.25.
        if (health_scalex <= 0)
            {
            health_box.SetActive(false);
            spino_collision.SetActive(false);
            spino_head_collision.SetActive(false);
            target_rota.SetActive(false);
            poton.SendMessage("die");
            // Speed 0 freezes the root Animator after die is sent; Continuar_animacion is what
            // sets it back to 1.
            poton.speed= 0;
            }

	    }

    //SFX

    void Play_idle_short()
    {
        GetComponent<AudioSource>().clip = spino_sfx[8];
        GetComponent<AudioSource>().volume = 1f;
        GetComponent<AudioSource>().Play();
    }

    void Play_idle()
    {
        GetComponent<AudioSource>().clip = spino_sfx[7];
        GetComponent<AudioSource>().volume = 1f;
        GetComponent<AudioSource>().Play();
    }

    void Play_die()
    {
        GetComponent<AudioSource>().clip = spino_sfx[0];
        GetComponent<AudioSource>().volume = 1f;
        GetComponent<AudioSource>().Play();
    }

    void Play_roar()
    {
        GetComponent<AudioSource>().clip = spino_sfx[1];
        GetComponent<AudioSource>().volume = 1f;
        GetComponent<AudioSource>().Play();
    }

    void Play_attack()
    {
        GetComponent<AudioSource>().clip = spino_sfx[2];
        GetComponent<AudioSource>().volume = 1f;
        GetComponent<AudioSource>().Play();
    }

    void Play_walk()
    {
        GetComponent<AudioSource>().clip = spino_sfx[4];
        GetComponent<AudioSource>().volume = 1f;
        // Values 41 to 99 of 0 to 99 choose clip 3, about 59% of steps; the rest keep clip 4.
        if (Random.Range(0, 100) > 40)
        {
            GetComponent<AudioSource>().clip = spino_sfx[3];
            GetComponent<AudioSource>().volume = 1f;
        }
        GetComponent<AudioSource>().Play();
    }

    void Play_hit()
    {
        GetComponent<AudioSource>().clip = spino_sfx[5];
        GetComponent<AudioSource>().volume = 1f;
        GetComponent<AudioSource>().Play();
    }

    void Play_hit_head()
    {
        GetComponent<AudioSource>().clip = spino_sfx[6];
        GetComponent<AudioSource>().volume = 1f;
        GetComponent<AudioSource>().Play();
    }
}
