/*
 * Drives the frill and spit effects for events that Unity invokes by name, such as animation
 * events or SendMessage. Start caches the spit template's parent, the particle system and the
 * frill's AudioSource, so it must run before frillear_on or SpitMenu. Spit and SpitMenu act only
 * while the dilopho Animator's "attack_frill" bool is true. Spit clones two spit objects and an
 * aimed particle burst, then sends "poison" to stage_man. SpitMenu spawns only the particles.
 */
using UnityEngine;

public class events_DILOPHO_compog : MonoBehaviour
{
    public Animator frill;
    public Animator dilopho;
    public GameObject spit;
    public GameObject spit2;
    public GameObject blood_corner;
    public AudioClip spit_clip;
    public Animator spit_anim;
    public GameObject spit_particles;
    public Transform apunta_spit_left;
    public float spit_offset_x;
    public float spit_offset_y = 0.1f;
    private GameObject instantiatedObj;
    private GameObject instantiatespit;
    private GameObject instantiatespit2;
    private ParticleSystem spitPS;
    public GameObject stage_man;
    private Transform spit_padre;
    private AudioSource frill_audio;


    void Start()
    {
        spitPS = spit_particles.GetComponent<ParticleSystem>();
        spit_padre = spit.transform.parent;
        frill_audio = frill.gameObject.GetComponent<AudioSource>();
    }

    void frillear_on()
    {
        frill_audio.Play();
        frill.SetBool("frillear", true);
    }

    void frillear_off()
    {
        frill.SetBool("frillear", false);
    }

    void Spit()
    {
        if(dilopho.GetBool("attack_frill") == true)
        {
            instantiatespit = Instantiate(spit, spit.transform.position, spit.transform.rotation) as GameObject;
            instantiatespit.SetActive(true);
            // Clones go under the template's original parent, which Start caches, and each clone
            // is destroyed 2 seconds after it is created.
            instantiatespit.transform.parent = spit_padre;
            Destroy(instantiatespit, 2);


            instantiatespit2 = Instantiate(spit2, spit2.transform.position, spit2.transform.rotation) as GameObject;
            instantiatespit2.SetActive(true);
            instantiatespit2.transform.parent = spit_padre;
            Destroy(instantiatespit2, 2);



            // Aiming must happen before the Instantiate below because the clone copies the
            // template's current rotation. With offsets 0 and 0.1, the burst aims 0.1 units above
            // apunta_spit_left. The template keeps this rotation afterwards.
            spit_particles.transform.LookAt(apunta_spit_left.transform.position + new Vector3(spit_offset_x,spit_offset_y,0), Vector3.up);

            instantiatedObj = Instantiate(spit_particles, spit_particles.transform.position, spit_particles.transform.rotation) as GameObject;
            instantiatedObj.SetActive(true);
            Destroy(instantiatedObj, 1f);

            // With default options, SendMessage logs an error if no script on stage_man defines
            // poison.
            stage_man.SendMessage("poison");
        }
    }

    void SpitMenu()
    {
        if (dilopho.GetBool("attack_frill") == true)
        {
            instantiatedObj = Instantiate(spit_particles, spit_particles.transform.position, spit_particles.transform.rotation) as GameObject;
            instantiatedObj.SetActive(true);
            // The lifetime is the template system's main duration, rather than the fixed 1 second
            // that Spit uses.
            Destroy(instantiatedObj, spitPS.main.duration);
        }
    }
}
