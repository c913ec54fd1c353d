/*
 * Builds the island stage map for the current player and then hands off to the next scene. Start
 * reads the saved level from PlayerPrefs, using keys made of "P", the CurrentPlayer number and a
 * suffix. It reveals stages 0 through that level and moves current_target to that level's
 * position. Update plays one ping per revealed stage on a timer. Once Continuar or Main_Menu sets
 * Comenzar, Update fades in a black sprite, lowers the global audio volume and loads a scene after
 * 0.8 seconds.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class menu_island_manager : MonoBehaviour
{
    public AudioClip ping_stage_point;
    public AudioSource ping_stage;
    public AudioClip klik;
    public AudioClip start_sfx;

    public GameObject exit_a_bridge;
    public GameObject gaze;
    public GameObject[] active_targets_pos;
    public GameObject current_target;
    private Vector3 target_pos;
    private Quaternion target_rot;

    public Text player;

    public GameObject[] level_stages;
    public GameObject[] level_stages_texts;
    public GameObject[] level_stages_lines;
    public GameObject[] level_stages_line_shadow;
    public GameObject[] level_stages_images;
    public GameObject[] blinky_paths;
    private float counter_ping=0;
    public float[] play_ping_counter;
    public int[] played_ping;
    private int icounter;

    private int level;

    
    private float counter_marcador = 0;
    public float[] play_ping_marcador;
    bool Comenzar;
    float comenzar_counter;
    public SpriteRenderer comenzar_black;
    private float trans;
    private bool mainmenu;
    private Color A = Color.black;
    void Start()
    {
        stage_manager.lives_n = 5;
        level = PlayerPrefs.GetInt("P" + PlayerPrefs.GetInt("CurrentPlayer").ToString() + "level");
        // If campaign_started is 2, a saved level of 5 wraps to 0 and 0 is written back. Otherwise
        // the map shows stage 4 while the saved value stays 5, and Comenzar_mision later sends
        // that 5 to 5_BASE.
        if (level == 5)
        {

            if (PlayerPrefs.GetInt("P" + PlayerPrefs.GetInt("CurrentPlayer").ToString() + "campaign_started") == 2)
            {
                level = 0;
                PlayerPrefs.SetInt("P" + PlayerPrefs.GetInt("CurrentPlayer").ToString() + "level", 0);
            }
            else
            {
                level = 4;
            }
        
        }

        // All five stage arrays must be at least level_stages.Length long and longer than level.
        // Everything is hidden first, then indices 0 through level are shown, so level 2 shows
        // stages 0, 1 and 2.
        for (int n = 0; n < level_stages.Length; n++)
        {
            level_stages[n].SetActive(false);
            level_stages_texts[n].SetActive(false);
            level_stages_lines[n].SetActive(false);
            level_stages_line_shadow[n].SetActive(false);
            level_stages_images[n].SetActive(false);
        }

        for (int m = 0; m < level+1; m++)
        {
            level_stages[m].SetActive(true);
            level_stages_texts[m].SetActive(true);
            level_stages_lines[m].SetActive(true);
            level_stages_line_shadow[m].SetActive(true);
            level_stages_images[m].SetActive(true);
        }


        target_pos = active_targets_pos[level].transform.position;
        target_rot = active_targets_pos[level].transform.rotation;
        current_target.transform.position = target_pos;
        current_target.transform.rotation = target_rot;

        // At level 0, the loop above has shown stage 0's line and shadow, and they are switched
        // back off here.
        if (level == 0)
        {
            level_stages[0].SetActive(true);
            level_stages_texts[0].SetActive(true);
            level_stages_lines[0].SetActive(false);
            level_stages_line_shadow[0].SetActive(false);
            level_stages_images[0].SetActive(true);
        }

        player.text = PlayerPrefs.GetString("P" + PlayerPrefs.GetInt("CurrentPlayer").ToString() + "name");
    }

    void Update()
    {
        // trans rises by 2 per second, so the overlay is opaque after about 0.5 seconds, and the
        // listener volume falls at the same rate. From 0.8 seconds on, the chosen scene is loaded.
        if (Comenzar)
        {
            comenzar_counter += Time.deltaTime;
            A.a = trans;
            comenzar_black.color = A;
            trans += Time.deltaTime * 2;
            if (AudioListener.volume > 0)
            {
                AudioListener.volume -= Time.deltaTime * 2;

            }
            if (comenzar_counter > 0.8f && mainmenu)
            {
                SceneManager.LoadScene("MAIN_MENU_VR");
            }
            if (comenzar_counter > 0.8f && !mainmenu)
            {
                Comenzar_mision();
            }
        }




        counter_marcador += Time.deltaTime;
        // counter_ping stops growing once it reaches 12, so ping times in play_ping_counter much
        // beyond 12 are never reached.
        if (counter_ping < 12)
        {
            counter_ping += Time.deltaTime;
        }

        if (counter_marcador > play_ping_marcador[level])
        {
            current_target.SetActive(true);
        }

        // Pings fire in order: each waits until counter_ping passes play_ping_counter[icounter],
        // is marked in played_ping, and then icounter advances. After the last ping, icounter
        // equals level+1 and blinky_paths[level] is shown. At level 0 the path is hidden again in
        // the same step.
        if (icounter < level+1)
        {
            if (played_ping[icounter] == 0)
            {
                if (counter_ping > play_ping_counter[icounter])
                {
                    played_ping[icounter] = 1;
                    ping_stage.Play();
                    icounter++;

                    if (level+2 == icounter+1)
                    {
                        blinky_paths[level].SetActive(true);
                    }

                    if (level == 0)
                    {
                        blinky_paths[level].SetActive(false);

                    }
                }
            }

        }


    }

    /// <summary>
    /// The level is read again from PlayerPrefs rather than taken from the field. This is why a
    /// saved 5 that Start kept maps to 5_BASE, like any value of 4 or more.
    /// </summary>
    void Comenzar_mision()
    {
        level = PlayerPrefs.GetInt("P" + PlayerPrefs.GetInt("CurrentPlayer").ToString() + "level"); ;
        if (level == 0)
            SceneManager.LoadScene("1_JUNGLE");

        if (level == 1)
            SceneManager.LoadScene("2_BRIDGE");

        if (level == 2)
            SceneManager.LoadScene("3_DESERT");

        if (level == 3)
            SceneManager.LoadScene("4_VOLCANO");

        if (level >= 4)
            SceneManager.LoadScene("5_BASE");


    }

    public void Continuar() {
        ping_stage.GetComponent<AudioSource>().clip = start_sfx;
        ping_stage.Play();
        Comenzar = true;
        comenzar_black.gameObject.SetActive(true);
    }

    /// <summary>
    /// The mainmenu check ignores repeated presses. Setting mainmenu makes Update load MAIN_MENU_VR
    /// instead of calling Comenzar_mision.
    /// </summary>
    public void Main_Menu()
    {
        if (!mainmenu)
        {
            ping_stage.GetComponent<AudioSource>().clip = klik;
            ping_stage.Play();
            Comenzar = true;
            comenzar_black.gameObject.SetActive(true);
            mainmenu = true;
        }
    }

}
