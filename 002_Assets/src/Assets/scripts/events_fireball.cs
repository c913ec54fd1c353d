/*
 * Plays a fireball's impact and hides the fireball about three seconds later. hit and Continuar do
 * the same work: they hide the smoke and apagar_hit, set the hit flag, spawn a spikes_hit clone
 * that lasts 0.4 seconds and show explosion_PS. Update then accumulates time, while die and
 * die_two hide the fireball at once.
 */
using UnityEngine;

public class events_fireball : MonoBehaviour
{
    public GameObject fireball;
    public ParticleSystem explosion_PS;
    private GameObject instantiatedObj;
    public ParticleSystem spikes_hit;
    public ParticleSystem humo;
    public GameObject apagar_hit;
    private float counterhit;
    private bool fireballhit;
    private GameObject humoGO;


    void Start()
    {
        humoGO = humo.gameObject;
    }

    void Update()
    {
        if(fireballhit == true)
        {
            // counterhit is never reset and fireballhit is never cleared, so a second hit does not
            // restart the 3-second wait.
            counterhit += Time.deltaTime;

            if(counterhit > 3)
            {
                fireball.SetActive(false);
            }
        }
    }

    void hit()
	{
        humoGO.SetActive(false);
        fireballhit = true;
        apagar_hit.SetActive(false);
        instantiatedObj = Instantiate(spikes_hit.gameObject,this.transform.position,Quaternion.identity);
        instantiatedObj.gameObject.SetActive(true);
        Destroy(instantiatedObj, .4f);
        explosion_PS.gameObject.SetActive(true);
	}

    /// <summary>
    /// nada is ignored, and the body repeats hit step for step.
    /// </summary>
    void Continuar(float nada)
    {
        humoGO.SetActive(false);
        fireballhit = true;
        apagar_hit.SetActive(false);
        instantiatedObj = Instantiate(spikes_hit.gameObject, this.transform.position, Quaternion.identity);
        instantiatedObj.gameObject.SetActive(true);
        Destroy(instantiatedObj, .4f);
        explosion_PS.gameObject.SetActive(true);
    }

    void die()
	{
			fireball.SetActive(false);
	}

    void die_two()
    {
			fireball.SetActive(false);
        
    }



}
