using UnityEngine;

/// <summary>
/// msbs_sfx needs at least two clips. Each method restarts this object's AudioSource at full volume
/// with its slot.
/// </summary>
public class simple_msbs_sfx : MonoBehaviour
{
    public AudioClip[] msbs_sfx;
    // Start is called before the first frame update
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
    
    }
    private void Play_shoot()

    {
        GetComponent<AudioSource>().clip = msbs_sfx[0];
        GetComponent<AudioSource>().volume = 1.0f;
        GetComponent<AudioSource>().Play();
    }
    private void Play_recharge()

    {
        GetComponent<AudioSource>().clip = msbs_sfx[1];
        GetComponent<AudioSource>().volume = 1.0f;
        GetComponent<AudioSource>().Play();
    }
}
