/*
 * Counts a creature's hits and plays its sounds, with every method reached by name. Start sets
 * energy to the number of health sprites. Each Continuar shows the health box and, while energy is
 * nonzero, calls energia, which takes one point and sends "die" to the root Animator's object at
 * zero or "hit" otherwise. The other methods toggle the mesh and optional frill, the health box
 * and the root Animator, and clear the "hit" bool on this object's Animator. No health sprite is
 * scaled here; the list only sets the hit count.
 */
using UnityEngine;
    using System.Collections.Generic;

    public class simple_play_DILOPHO : MonoBehaviour {
        public AudioClip[] compsog_sfx;
        /// <summary>
        /// Start replaces this with health.Count.
        /// </summary>
        private int energy = 2;

        private Color A = Color.red;


        private Transform obj;
        public GameObject health_box;

        private GameObject raiz;

        /// <summary>
        /// Only the number of entries is used, as the starting hit count.
        /// </summary>
        public List<SpriteRenderer> health;
        private Animator poton;
        private Animator putin;
        public GameObject mesh_renderer;

        /// <summary>
        /// Optional. Both mesh methods skip it when it is null.
        /// </summary>
        public GameObject mesh_renderer_frill;


        void Start()
        {

            this.energy = this.health.Count;
            this.putin = base.GetComponent<Animator>();

        }

        /// <summary>
        /// Deactivates the whole hierarchy from the root down.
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


        /// <summary>
        /// Example with two health sprites: the first call leaves energy at 1 and sends "hit", the
        /// second leaves 0 and sends "die", and any later call only shows the box.
        /// </summary>
        void Continuar()
        {
			

            this.health_box.SetActive(true);

            if (this.energy != 0)
            {
                this.energia();
            }


        }

        void Continuar_animacion()
        {
            this.obj = base.transform.root;

            this.poton = this.obj.GetComponent<Animator>();
            this.poton.speed = 1f;

        }


        /// <summary>
        /// poton stays null until energia or Continuar_animacion fetches it, so before the first
        /// hit this only hides the box.
        /// </summary>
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





        void QuitaHit()
        {

            this.putin.SetBool("hit", false);



		
		
        }


        void energia()
        {


            // This guard keeps energy from going negative.
            if (energy > 0)
            {

                this.energy--;
				

            }




            this.obj = base.transform.root;

            this.poton = this.obj.GetComponent<Animator>();





            // With the guard above, energy below 1 here means exactly 0.
            if (this.energy < 1)
            {
                this.poton.SendMessage("die");

            }
            else
            {
                this.poton.SendMessage("hit");
            }



        }



        void Play_dilopho_spit()
        {

            // The highest slot used, so compsog_sfx needs at least 12 clips. Only this method and
            // Play_dilopho_hit reset the volume to 1.
            GetComponent<AudioSource>().clip = this.compsog_sfx[11];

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

            // Values 61–99 of 0–99 pass, a 39% chance, and only while the source is silent.
            if (Random.Range(0, 100) > 60 && !GetComponent<AudioSource>().isPlaying)
            {

                GetComponent<AudioSource>().Play();
            }
        }

        void Play_angry()
        {



            GetComponent<AudioSource>().clip = this.compsog_sfx[3];

            // Clip 6 plays 59% of the time (41–99), otherwise clip 3.
            if (Random.Range(0, 100) > 40)
            {

                GetComponent<AudioSource>().clip = this.compsog_sfx[6];
            }


            GetComponent<AudioSource>().Play();

        }

        /// <summary>
        /// Uses the same choice and odds as Play_angry.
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
