/*
 * Any press on joystick axes J1_B0–B3 or J1_B15–B18 starts a frame-counted fade of two black
 * images and then loads the 1_JUNGLE scene. Start also stores WAVE = 1 in PlayerPrefs.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using UnityEngine.Profiling;

public class Launch_level : MonoBehaviour {

    public GameObject black_left;
    public GameObject black_right;
    int launch_counter;
    float fade_alpha = 0;
    Image fade;
    Image fade2;
    Color fade_color;
    Color colorToFadeTo;

    // Use this for initialization
    void Start () {
        PlayerPrefs.SetInt("WAVE", 1);

        fade_alpha = 0;
        fade = black_left.GetComponent<Image>();
        fade2 = black_right.GetComponent<Image>();
        // Only the left image is made transparent here; the right keeps its scene colour until the
        // fade writes it.
        fade.color = new Color(0, 0, 0, 0);
    }

    // Update is called once per frame
    void Update() {
        if (Input.GetAxis("J1_A6") > 0.1f || Input.GetAxis("J1_A6") < -0.1f || Input.GetAxis("J1_A5") > 0.1f || Input.GetAxis("J1_A5") < -0.1f)
        {
        }

        /// Abre el escenario 1 con el joystick 15,16,17,18
        if (Input.GetAxis("J1_B15") > 0.01f || Input.GetAxis("J1_B16") > 0.01f || Input.GetAxis("J1_B17") > 0.01f || Input.GetAxis("J1_B18") > 0.01f)
        {
            // Only a counter of 0 is set to 1, so presses during the fade don't restart it.
            if (launch_counter == 0) { launch_counter = 1; }
        }

        /// Abre el escenario 1 con el joystick 0,1,2,3
        if (Input.GetAxis("J1_B0") > 0.01f || Input.GetAxis("J1_B1") > 0.01f || Input.GetAxis("J1_B2") > 0.01f || Input.GetAxis("J1_B3") > 0.01f)
        {
            if (launch_counter == 0) { launch_counter = 1; }
        }

        if (launch_counter > 0)
        {
            // Counts frames, not seconds. The counter reaches 150 after 149 steps, when fade_alpha
            // is 1.49, and the images are already black at step 100. That is about 2.5 s at 60
            // fps.
            launch_counter = launch_counter + 1;
            fade_alpha = fade_alpha + 0.01f;
            fade.color = new Color(0, 0, 0, fade_alpha);
            fade2.color = new Color(0, 0, 0, fade_alpha);
        }

        if (launch_counter == 150)
        {
            launch_counter = 0;
            SceneManager.LoadScene("1_JUNGLE");
        }
    }
}
