/*
 * Runs a flying creature's health bar, hit counting, death and sounds, with every method reached
 * by name. Continuar(damage) sets a target width for the first health sprite, and Update shrinks
 * it by 0.08 per frame toward that target. A target at or below zero schedules kill_dino after
 * 0.05 s, which sends "die_two" to the root Animator's object and freezes it. energia is a
 * separate count-based path that takes one point per call, plus one more while the "hit_head" bool
 * is set, then sends "die" and "Seguir" at zero or just "Seguir" otherwise. Start has to run
 * first, since energia and health_bar_off use the putin and obj it caches.
 */
using UnityEngine;
    using System.Collections.Generic;

    public class simple_PLAY_ptera : MonoBehaviour {
        public AudioClip[] ptero_sfx;
        /// <summary>
        /// Start replaces this with the health sprite count, and energia counts it down, never
        /// below zero.
        /// </summary>
        private int energy = 3;
        /// <summary>
        /// Current x scale of the first health sprite, starting full at 1 and clamped at 0 in
        /// Update.
        /// </summary>
        private float health_scalex = 1f;

        private Color A = Color.red;


        private Transform obj;
        public GameObject health_box;

        private GameObject raiz;

        public List<SpriteRenderer> health;
        private Animator poton;
        private Animator putin;
        public GameObject mesh_renderer;
	
		
			/// <summary>
			/// These children are looked up under the cached root in health_bar_off.
			/// </summary>
			private GameObject targetbody;

        	private GameObject targethead;

	 private	 bool reduce_energy;
		
	
	private	 float energy_target_reduction;
	
	
	private	 Vector3 health_scale;
		
		

		
		
        void Start()
        {

            this.energy = this.health.Count;
            this.putin = base.GetComponent<Animator>();
            // Cached here because health_bar_off searches under obj without fetching it again.
            this.obj = base.transform.root;

			
        }

        void muerte_disable()
        {
            this.obj = base.transform.root;
            this.raiz = this.obj.gameObject;
            this.raiz.SetActive(false);
        }

        void mesh_enable()
        {

            this.mesh_renderer.SetActive(true);
        }

        void mesh_disable()
        {



            this.mesh_renderer.SetActive(false);
        }

        void Continuar_animacion()
        {
            this.obj = base.transform.root;

            this.poton = this.obj.GetComponent<Animator>();
            this.poton.speed = 1f;

        }


        void Continuar(float ptero_damage)
        {
			
			Debug.Log("ptero_damage");
        Debug.Log(ptero_damage);
			
            this.health_box.SetActive(true);
			
			
			this.reduce_energy = true;
			// Example: full bar and damage 2 give 1 - 0.502 = 0.498. From full, damage of about
			// 3.98 or more reaches zero and triggers kill_dino.
			this.energy_target_reduction = this.health_scalex - ptero_damage * 0.251f;





        if(this.energy_target_reduction<= 0f)
        {



       this.  Invoke("kill_dino",0.05f);
        }
				

			
			

        }

        void kill_dino()
        {

			
        	this.obj = base.transform.root;
            this.poton = this.obj.GetComponent<Animator>();
            // This path sends "die_two" and leaves the bar to Update, while energia sends "die".
            this.poton.SendMessage("die_two");
			
            this.poton.speed = 0f;

        }
				
        void Update()
        {
        if (this.reduce_energy)
        {
           

            

            if(this.health_scalex >this.energy_target_reduction)
            {


            // The fixed 0.08 step can overshoot, so the bar may end up to 0.08 below the target.
            this.health_scalex-=0.08f;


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




        void health_bar_off()
        {
            if (this.health_box != null)
            {
                this.health_box.SetActive(false);
            }


            if (this.poton != null)
            {
                this.poton.enabled = false;
            }
			
			
			// An object named exactly "ptera_flight" keeps its target children active.
			if(this.gameObject.name!="ptera_flight")
			 {
	
        // Find with a plain name searches only direct children of the root.
        targetbody = this.obj.transform.Find("target_BODY").gameObject;
        if(targetbody != null)
        {
        targetbody.SetActive(false);
        }
				
				
				
        targethead = this.obj.transform.Find("target_HEAD").gameObject;
        if(targethead != null)
        {
        targethead.SetActive(false);
        }
				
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
        /// Example: energy 3 with "hit_head" set drops to 1 and sends "Seguir". The next such call
        /// drops it to 0, skips the second decrement, and sends "die" then "Seguir".
        /// </summary>
        void energia()
        {

			

			

			
			
				// This guard keeps energy from going below zero on repeated calls.
				if (this.energy > 0)
				{
				
				    this.energy--;
				
				}
				
				this.obj = base.transform.root;
				
				this.poton = this.obj.GetComponent<Animator>();
				
				
				
				//"2do. ATAQUE A CABEZA BAKAN"
				if (this.putin.GetBool("hit_head") && this.energy>0)
				{
				
				
				
				 // A head hit costs this extra point, but only while energy is still above zero.
				 this.energy--;
				 
				
				}
				
				
				
				
				if (this.energy == 0)
				{
				
				
				// Clears both hit flags on this object's Animator before messaging the root.
				this.putin.SetBool("hit_head",false);
				this.putin.SetBool("hit",false);
				
				  this.poton.SendMessage("die");
				  // "Seguir" is sent in both branches; at zero it follows "die".
				  this.poton.SendMessage("Seguir");
				
				}
				else
				{
				
				 this.poton.SendMessage("Seguir");
				
				}
				

        }

				
        /// <summary>
        /// The clip is swapped even when playback is skipped, and it only starts playing if the
        /// source is silent.
        /// </summary>
        void Play_fly()
        {

            GetComponent<AudioSource>().clip = this.ptero_sfx[1];

            if(GetComponent<AudioSource>().isPlaying == false)
            {

            GetComponent<AudioSource>().Play();
            }
        }
				
        void Play_land_attack()
        {
            GetComponent<AudioSource>().clip = this.ptero_sfx[0];
			
			
				// Random.Range(1, 10) returns 1–9, so values 1–3 pass: a one-in-three chance of
				// using clip 1 instead of clip 0.
				if(Random.Range(1,10) < 4)
				{
					
					
					GetComponent<AudioSource>().clip = this.ptero_sfx[1];
				 
				}
			
			
			
					if(GetComponent<AudioSource>().isPlaying == false)
					{

            		GetComponent<AudioSource>().Play();
            		}
			
			
        }

				
        void Play_run()
        {

            GetComponent<AudioSource>().clip = this.ptero_sfx[2];


            GetComponent<AudioSource>().Play();
        }

        void Play_hurt()
        {
            GetComponent<AudioSource>().clip = this.ptero_sfx[3];

            GetComponent<AudioSource>().Play();
        }

        void Play_eat1()
        {
            GetComponent<AudioSource>().clip = this.ptero_sfx[8];

            GetComponent<AudioSource>().Play();
        }

        void Play_eat2()
        {
            GetComponent<AudioSource>().clip = this.ptero_sfx[9];

            GetComponent<AudioSource>().Play();
        }

        void Play_die()
        {

            GetComponent<AudioSource>().clip = this.ptero_sfx[4];

            GetComponent<AudioSource>().Play();
        }

        void Play_takeoff()
        {

            GetComponent<AudioSource>().clip = this.ptero_sfx[5];

            GetComponent<AudioSource>().Play();
        }

        void Play_land()
        {

            GetComponent<AudioSource>().clip = this.ptero_sfx[6];

            GetComponent<AudioSource>().Play();
        }

        /// <summary>
        /// Reuses the same clip slot as Play_fly.
        /// </summary>
        void Play_jump()
        {

            GetComponent<AudioSource>().clip = this.ptero_sfx[1];

            GetComponent<AudioSource>().Play();
        }

        void Play_grunt()
        {

            GetComponent<AudioSource>().clip = this.ptero_sfx[7];

            GetComponent<AudioSource>().Play();
        }


        /// <summary>
        /// The step sounds reuse slots 7 and 8, shared with Play_grunt and Play_eat1. The highest
        /// slot in this class is 9, so ptero_sfx needs at least 10 clips.
        /// </summary>
        void step_01()
        {
            GetComponent<AudioSource>().clip = this.ptero_sfx[7];
            GetComponent<AudioSource>().Play();
        }

        void step_02()
        {

            GetComponent<AudioSource>().clip = this.ptero_sfx[8];

            GetComponent<AudioSource>().Play();
        }


	}
