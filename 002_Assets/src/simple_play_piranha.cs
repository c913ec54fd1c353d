/*
 * Handles a piranha's death bookkeeping, visibility and sounds, with every method reached by name.
 * piranha_muerta hides the root's "target_BODY" child. If stage_manager's shared timer is under
 * 0.8, it also spawns a double-kill text two units up for 2 s and bumps the wave counter. It then
 * always resets the timer. muerte_disable destroys the whole root object.
 */
using UnityEngine;

public class simple_play_piranha : MonoBehaviour {
    public AudioClip[] compsog_sfx;

    private GameObject raiz;

    private Transform obj;
    public GameObject mesh_renderer;

    private GameObject instantiatedObj; // Variable para almacenar la instancia del objeto

    public GameObject doublekill_text;

    private GameObject targetbody;



    void Start()
    {
        // piranha_muerta searches under this cached root, so Start has to run before it.
        this.obj = base.transform.root;
    }

    void piranha_muerta()
    {
		
        // Find with a plain name searches only direct children of the root.
        targetbody = this.obj.transform.Find("target_BODY").gameObject;
        if(targetbody != null)
        {
        targetbody.SetActive(false);
        }
		
		
	 if(stage_manager.doublekill_timer<0.8f)
	 {
     stage_manager.doublekill_repeat=true;
     instantiatedObj=Instantiate(doublekill_text, transform.position+new Vector3(0,2f,0), Quaternion.identity);
     instantiatedObj.SetActive(true);
     Destroy(instantiatedObj,2f);
     stage_manager.DOUBLEKILL_wave_n++;

	 }


     stage_manager.doublekill_timer=0;
	
    }



    void muerte_disable()
    {

        this.obj = base.transform.root;

        Object.Destroy(this.obj.gameObject);
  



    }



    void mesh_enable()
    {

        this.mesh_renderer.SetActive(true);

    }



    void mesh_disable()
    {



        this.mesh_renderer.SetActive(false);

    }

    void Play_piranha_die()
    {


        GetComponent<AudioSource>().clip = this.compsog_sfx [0];


        // The two rolls are independent and the second overrides the first. Clip 5 plays 24% of
        // the time (76–99), clip 4 plays 0.76 × 0.40 ≈ 30%, and clip 0 plays about 46%.
        if(Random.Range(0,100) < 40)
        {
            GetComponent<AudioSource>().clip = this.compsog_sfx [4];
        }

        if(Random.Range(0,100) > 75)
        {
            GetComponent<AudioSource>().clip = this.compsog_sfx [5];
        }



        GetComponent<AudioSource>().Play();
    }


    void Play_piranha_die_two()
    {

        GetComponent<AudioSource>().clip = this.compsog_sfx [1];
        GetComponent<AudioSource>().Play();
    }



    void Play_piranha_attack()
    {



        // Values 51–99 pass, a 49% chance. Otherwise, or while the source is already playing,
        // nothing is heard.
        if(Random.Range(0,100) > 50)
        {
        GetComponent<AudioSource>().clip = this.compsog_sfx [2];

        if(GetComponent<AudioSource>().isPlaying == false)
        {
        GetComponent<AudioSource>().Play();
      	}

        }



    }
}
