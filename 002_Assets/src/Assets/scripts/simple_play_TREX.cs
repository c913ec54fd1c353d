using UnityEngine;
using UnityEngine.SceneManagement;

public class simple_play_TREX : MonoBehaviour
{
    public AudioClip[] trex_sfx;
    // Start is called before the first frame update
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }


    /// <summary>
    /// This needs an AudioSource on this object and at least one clip in trex_sfx.
    /// </summary>
    void Play_roare()
    {

        GetComponent<AudioSource>().clip = trex_sfx[0];
        GetComponent<AudioSource>().Play();

    }


}
