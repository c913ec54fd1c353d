/*
 * Drives one creature's health bar, visibility and sounds, with every method reached by name
 * through Unity's messaging. Continuar takes a damage value and sets a target width for the first
 * health sprite, and Update then shrinks the sprite's x scale by 0.06 per frame until it gets
 * there. When the target is zero or below, kill_dino runs 0.1 s later: it empties the bar, sends
 * "die" to the root Animator's object and freezes that Animator until Continuar_animacion sets its
 * speed back to 1. The remaining methods toggle the mesh and health box, clear the "hit" bool, and
 * play fixed slots of compsog_sfx on the shared AudioSource.
 */
using UnityEngine;
    using System.Collections.Generic;

    public class simple_PLAY_dilo_FLESH : MonoBehaviour {
        public AudioClip[] compsog_sfx;
        /// <summary>
        /// Start replaces this with the number of health sprites.
        /// </summary>
        private int energy = 1;
        /// <summary>
        /// Current x scale of the first health sprite. It starts full at 1, only decreases, and is
        /// clamped at 0 in Update.
        /// </summary>
        private float health_scalex = 1f;

        private Color A = Color.red;
        public static int dilo_hit_energy;

        /// <summary>
        /// Continuar sets this flag, and Update clears it once the bar has reached
        /// energy_target_reduction.
        /// </summary>
        private	 bool reduce_energy;
		
	
	/// <summary>
	/// The width Update shrinks toward. It can be negative after a large hit.
	/// </summary>
	private	 float energy_target_reduction;
	
	
	private	 Vector3 health_scale;

        private Transform obj;
        public GameObject health_box;

        private GameObject raiz;

        /// <summary>
        /// Only element 0 is ever scaled, so the list needs at least one entry before Update or
        /// kill_dino touches it.
        /// </summary>
        public List<SpriteRenderer> health;
        /// <summary>
        /// poton is the root object's Animator and stays null until kill_dino or
        /// Continuar_animacion fetches it; putin is this object's own Animator, set in Start.
        /// </summary>
        private Animator poton;
        private Animator putin;
        public GameObject mesh_renderer;

        public GameObject mesh_renderer_frill;

        private GameObject targetbody;

        void Start()
        {

            this.energy = this.health.Count;
            this.putin = base.GetComponent<Animator>();

        }

        /// <summary>
        /// Deactivates the whole hierarchy from the root down, not just this object.
        /// </summary>
        void muerte_disable()
        {
            this.obj = base.transform.root;
            this.raiz = this.obj.gameObject;
            this.raiz.SetActive(false);
			
			
        }

        void mesh_enable()
        {

            this.mesh_renderer.SetActive(true);

            if(this.mesh_renderer_frill != null)
            {
            this.mesh_renderer_frill.SetActive(true);
            }

        }

        void mesh_disable()
        {



            this.mesh_renderer.SetActive(false);
            if(this.mesh_renderer_frill != null)
            {
            this.mesh_renderer_frill.SetActive(false);
            }

        }


        void Continuar(float dilo_damage)
        {

        Debug.Log("dilo_damage");
        Debug.Log(dilo_damage);


            this.health_box.SetActive(true);
			
			
			
			this.reduce_energy = true;


			// The target is measured from the current width, not from an earlier target, so a hit
			// that lands mid-shrink subtracts from the partly shrunk bar. Example: full bar and
			// damage 3 give 1 - 0.54 = 0.46. From full, any damage of about 5.56 or more reaches
			// zero.
			this.energy_target_reduction = this.health_scalex - dilo_damage * 0.18f;




        if(this.energy_target_reduction<= 0f)
        {


       // Death is scheduled, not immediate, so the bar starts shrinking before kill_dino sets it
       // to zero.
       this.  Invoke("kill_dino",0.1f);
        }
			
			

        }

        void kill_dino()
        {


        // Sets the bar to zero width directly, so it shows empty even if Update has not finished
        // its steps.
        this.health[0].transform.localScale = new Vector3(0f, 1f, 1f);
			
        	this.obj = base.transform.root;
            this.poton = this.obj.GetComponent<Animator>();
            this.poton.SendMessage("die");
			
            // Speed 0 freezes the root Animator after the death message. Continuar_animacion
            // restores speed 1.
            this.poton.speed = 0f;

        }


        void Update()
        {
        if (this.reduce_energy)
        {
           

            

            if(this.health_scalex >this.energy_target_reduction)
            {


            // A fixed 0.06 step can overshoot, so the bar may end up to 0.06 below the target, and
            // that lower width is what the next Continuar subtracts from.
            this.health_scalex-=0.06f;


			if (this.health_scalex < 0f)
			{
				this.health_scalex = 0f;
			}
			
			
			this.health_scale = new Vector3(this.health_scalex, 1f, 1f);
			
			
			
            this.health[0].transform.localScale = this.health_scale;


            }
            else
            {
                this.reduce_energy = false;
            }


        }
    }



        /// <summary>
        /// Fetches the root Animator again and resumes it at normal speed.
        /// </summary>
        void Continuar_animacion()
        {
            this.obj = base.transform.root;

            this.poton = this.obj.GetComponent<Animator>();
            this.poton.speed = 1f;

        }


        void health_bar_off()
        {
            if (this.health_box != null)
            {
                this.health_box.SetActive(false);
            }


            // poton is only set after kill_dino or Continuar_animacion, so before either has run
            // this leaves the root Animator alone.
            if (this.poton != null)
            {
                this.poton.enabled = false;
            }



        // Transform.Find with a plain name searches only direct children of this object.
        targetbody = this.transform.Find("target_BODY").gameObject;
        if(targetbody != null)
        {
        targetbody.SetActive(false);
        }


        }



        void health_bar_on()
        {
            if (this.health_box != null)
            {
                this.health_box.SetActive(true);
            }


			
            if (this.poton != null)
            {
                this.poton.enabled = true;
            }


        }





        /// <summary>
        /// Clears the "hit" bool on this object's Animator, not on the root's.
        /// </summary>
        void QuitaHit()
        {

            this.putin.SetBool("hit", false);



		
		
        }



        void Play_dilopho_spit()
        {

            // This is the highest slot used, so compsog_sfx needs at least 12 clips.
            GetComponent<AudioSource>().clip = this.compsog_sfx[11];

            // Only this method and Play_dilopho_hit reset the volume. Every other sound plays at
            // whatever volume was last set.
            GetComponent<AudioSource>().volume = 1f;
            GetComponent<AudioSource>().Play();
        }










        void Play_dilopho_hit()
        {

            GetComponent<AudioSource>().clip = this.compsog_sfx[9];
            GetComponent<AudioSource>().volume = 1f;
            GetComponent<AudioSource>().Play();
        }

        void Play_dilopho_die()
        {

            GetComponent<AudioSource>().clip = this.compsog_sfx[10];
            GetComponent<AudioSource>().Play();
        }


        void Play_angry_frill()
        {
			
            GetComponent<AudioSource>().clip = this.compsog_sfx[7];
            GetComponent<AudioSource>().Play();
        }

        void Play_attack_frill()
        {

            GetComponent<AudioSource>().clip = this.compsog_sfx[8];
            GetComponent<AudioSource>().Play();
        }

        void Play_grito()
        {

            GetComponent<AudioSource>().clip = this.compsog_sfx[0];
            GetComponent<AudioSource>().Play();
        }

        void Play_die()
        {
            GetComponent<AudioSource>().clip = this.compsog_sfx[1];
            GetComponent<AudioSource>().Play();
        }

        void Play_run()
        {
            GetComponent<AudioSource>().clip = this.compsog_sfx[2];

            // Random.Range(0, 100) returns 0–99, so values 61–99 pass: a 39% chance, and only when
            // nothing else is playing.
            if (Random.Range(0, 100) > 60 && !GetComponent<AudioSource>().isPlaying)
            {

                GetComponent<AudioSource>().Play();
            }
        }

        void Play_angry()
        {



            GetComponent<AudioSource>().clip = this.compsog_sfx[3];

            // Values 41–99 pass, so clip 6 plays 59% of the time and clip 3 the other 41%.
            if (Random.Range(0, 100) > 40)
            {

                GetComponent<AudioSource>().clip = this.compsog_sfx[6];
            }


            GetComponent<AudioSource>().Play();

        }

        /// <summary>
        /// Uses the same clip choice and odds as Play_angry.
        /// </summary>
        void Play_angry_low()
        {



            GetComponent<AudioSource>().clip = this.compsog_sfx[3];

            if (Random.Range(0, 100) > 40)
            {

                GetComponent<AudioSource>().clip = this.compsog_sfx[6];
            }

            GetComponent<AudioSource>().Play();
        }






        void Play_eat()
        {

            GetComponent<AudioSource>().clip = this.compsog_sfx[5];
            GetComponent<AudioSource>().Play();
        }


	}
