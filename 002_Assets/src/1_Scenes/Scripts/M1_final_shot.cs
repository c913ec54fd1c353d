using UnityEngine;

public class M1_final_shot : MonoBehaviour
{

    public AudioClip m1_final_shot;


    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        // Fires once per press of the button named "Mouse 0" in the Input Manager.
        if (Input.GetButtonDown("Mouse 0"))
        {
            GetComponent<AudioSource>().Play();
        }
    }
}
