/*
 * Plays a hit clip on a separate AudioSource and sets two bools on jeep_reaction so that at most
 * one reaction is on. Raptor steps turn "jeep_reaccion" on, compsog steps turn "jeep_compsog" on,
 * each clearing the other, and Stop_jeep clears both.
 */
using UnityEngine;

    public class simple_play_jeep : MonoBehaviour {
        public AudioClip[] jeep_sfx;

        public Animator jeep_reaction;

        /// <summary>
        /// A separate source assigned in the inspector, not one looked up on this object.
        /// </summary>
        public AudioSource jeep_hit;

        void Update()
        {
        }

        void Play_raptor_steps()
        {

            this.jeep_hit.clip = this.jeep_sfx[0];
            this.jeep_hit.Play();

            this.jeep_reaction.SetBool("jeep_reaccion",true);

            this.jeep_reaction.SetBool("jeep_compsog",false);

        }
        void Play_compsog_steps()
        {

            this.jeep_hit.clip = this.jeep_sfx[1];
            this.jeep_hit.Play();



            this.jeep_reaction.SetBool("jeep_reaccion",false);

            this.jeep_reaction.SetBool("jeep_compsog",true);

        }

        void Stop_jeep()
        {



            this.jeep_reaction.SetBool("jeep_reaccion",false);

            this.jeep_reaction.SetBool("jeep_compsog",false);

        }

    }
