/*
 * Main-menu launcher. Buttons set chosen and a destination code in the static launch_counter.
 * Update then spends 1.1 s fading the screen to black and all five audio sources down before
 * loading the scene that the code selects. Code 9 goes to 0_INTRO the first time the current
 * player continues and to MENU_ISLAND_VR afterwards. Code 0 starts through 0_INTRO, and codes 1 to
 * 5 load the stages listed below. The three toggles mirror static flags, which Start reapplies.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using UnityEngine.Profiling;

public class launch_card : MonoBehaviour {

    /// <summary>
    /// 1 after CONTINUE_CAMPAIGN or LAUNCH, 0 after SKIRMISH.
    /// </summary>
    public static int TYPE_of_GAME = 0;
    public static bool view_intro = false;
    public static bool second_wave = false;
    public static bool menu_ordena = false;
    public Toggle intro;
    public Toggle second;
    public Toggle ordena;
    public GameObject black;
    /// <summary>
    /// Destination code read when the fade ends; it is static, so it keeps its value across scene
    /// loads.
    /// </summary>
    public static int launch_counter = 0;
    public AudioSource music;
    public AudioSource sfx;
    float fade_alpha = 0;
    public Image fade;
    Color fade_color;
    Color colorToFadeTo;
    /// <summary>
    /// True from a launch button until the fade completes.
    /// </summary>
    bool chosen;
    float chosen_fader;
    public AudioClip[] main_menu_sfx;
    public AudioSource dinos_left;
    public AudioSource dinos_right;
    public AudioSource dinos_front;

    void Start () {
        // Only switches toggles on; a false flag leaves a toggle as the scene set it.
        if (view_intro)
        {
            intro.isOn = true;
        }

        if (second_wave)
        {
            second.isOn = true;
        }

        if (menu_ordena)
        {
            ordena.isOn = true;
        }
    }
	
	void Update () {
        if (chosen)
        {
            if (!black.activeSelf)
                black.SetActive(true);

            // If the active player's campaign_started key is 0 or missing, any choice becomes code
            // 0, so a new player goes through 0_INTRO. For example, PLAYER_ACTIVE 2 reads
            // P2campaign_started.
            if (PlayerPrefs.GetInt("P" + main_menu_GAME_SETUP.PLAYER_ACTIVE.ToString() + "campaign_started") == 0)
                launch_counter = 0;

            chosen_fader += Time.deltaTime;

            // Volumes fall and alpha rises by 1 per second, so from full volume and alpha 0 both
            // reach silence and black at about 1 s, before the 1.1 s cutoff.
            music.volume -= (Time.deltaTime);
            sfx.volume -= (Time.deltaTime);

            fade_alpha += Time.deltaTime;
            fade.color = new Color(0, 0, 0, fade_alpha);

            dinos_left.volume -= (Time.deltaTime);
            dinos_right.volume -= (Time.deltaTime);
            dinos_front.volume -= (Time.deltaTime);

            if (chosen_fader > 1.1f)
            {
                chosen_fader = 0f;
                // Cleared before loading so that this branch doesn't run again.
                chosen = false;

                if (launch_counter == 9)
                {
                    // Abre la intro si es una partida nueva
                    if (PlayerPrefs.GetInt("P" + PlayerPrefs.GetInt("CurrentPlayer") + "intro_viewed") == 0)
                    {
                        PlayerPrefs.SetInt("P" + PlayerPrefs.GetInt("CurrentPlayer") + "intro_viewed", 1);
                        SceneManager.LoadScene("0_INTRO");
                    }
                    else {
                        SceneManager.LoadScene("MENU_ISLAND_VR");
                    }
                }

                // 0 = 0_INTRO
                // 1 = 1_JUNGLE
                // 2 = 2_BRIDGE
                // 3 = 3_DESERT
                // 4 = 4_VOLCANO
                // 5 = 5_BASE

                if (launch_counter == 0)
                {
                    // Marks both flags for the active player, so a later continue skips the intro
                    // and goes to MENU_ISLAND_VR.
                    PlayerPrefs.SetInt("P" + main_menu_GAME_SETUP.PLAYER_ACTIVE.ToString() + "campaign_started", 1);
                    PlayerPrefs.SetInt("P" + main_menu_GAME_SETUP.PLAYER_ACTIVE.ToString() + "intro_viewed", 1);
                    SceneManager.LoadScene("0_INTRO");
                }

                if (launch_counter == 1)
                {
                    SceneManager.LoadScene("1_JUNGLE");
                }

                if (launch_counter == 2)
                {
                    SceneManager.LoadScene("2_BRIDGE");
                }

                if (launch_counter == 3)
                {
                    SceneManager.LoadScene("3_DESERT");
                }

                if (launch_counter == 4)
                {
                    SceneManager.LoadScene("4_VOLCANO");
                }

                if (launch_counter == 5)
                {
                    SceneManager.LoadScene("5_BASE");
                }
            }
        }
    }

    /// <summary>
    /// Each toggle handler copies its toggle's state into the matching static flag.
    /// </summary>
    public void TOG_INTRO()
    {
        view_intro = intro.isOn;
    }

    public void TOG_SECOND()
    {
        second_wave = second.isOn;
    }

    public void TOG_MANDA()
    {
        menu_ordena = ordena.isOn;
    }

    public void CHOOSE_PLAYER()
    {

    }

    public void CONTINUE_CAMPAIGN()
    {
        TYPE_of_GAME = 1;

        // With DEMO positive, player 1's campaign flag is cleared. When PLAYER_ACTIVE is 1, Update
        // then turns this continue into code 0.
        if (main_menu_GAME_SETUP.DEMO > 0)
        {
            PlayerPrefs.SetInt("P1campaign_started", 0);
        }
        chosen = true;
        launch_counter = 9;
    }

    public void SKIRMISH()
    {
        TYPE_of_GAME = 0;

        // Sets no destination and leaves chosen unchanged, so no scene loads from here.
        if (main_menu_GAME_SETUP.DEMO > 0)
        {
            PlayerPrefs.SetInt("P1campaign_started", 1);
        }
    }

    public void LAUNCH()
    {
        TYPE_of_GAME = 1;
        chosen = true;
        launch_counter = 0;

    }

    public void LAUNCH_ST1()
    {
        chosen = true;
        launch_counter = 1;
    }

    public void LAUNCH_ST2()
    {
        chosen = true;
        launch_counter = 2;
    }

    public void LAUNCH_ST3()
    {
        chosen = true;
        launch_counter = 3;
    }

    public void LAUNCH_ST4()
    {
        chosen = true;
        launch_counter = 4;
    }

    public void LAUNCH_ST5()
    {
    }

    public void LAUNCH_ST6()
    {
    }

    /// <summary>
    /// Code 5 loads 5_BASE.
    /// </summary>
    public void LAUNCH_ST8()
    {
        chosen = true;
        launch_counter = 5;
    }

    public void BACK()
    {

    }
}
