/*
 * Runs the intro for missions 2, 4, 6, 8 and 10, then hands over to the stage. Start picks the two
 * subtitle lines for the saved mission and language. It then either skips straight to the stage,
 * enabling fadex_in and setting Cam_wave to 1, or records the intro as seen, hides the stage and
 * shows the intro objects. Update types the first line from 1.2 s and swaps in the second at 7 s,
 * fading each one. It calls Stage_on once counterf passes stage_manager.duracion_intro.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using UnityEngine.Profiling;

public class intro_RAPTORS : MonoBehaviour {

    public List<GameObject> intro_raptors;
    public List<GameObject> stageone;
    int counter_intro = 0;
    float start_time;
    float counterf = 0f;
    bool deactivate;
    public Animator wave;
    public static float dura_raptors;
    Color A = Color.black;
    public GameObject fadex;
    /// <summary>
    /// Enabled only when the intro is skipped.
    /// </summary>
    public GameObject fadex_in;
    /// <summary>
    /// Length of the current line; typing halts when the index reaches it.
    /// </summary>
    int DINO_name_lenght;
    int DINO_name_index;
    /// <summary>
    /// Typing timer: it sits at 0.1, adds a character past 0.14, and 0 means the line is finished.
    /// </summary>
    float DINO_name_counter;
    public Text DINO_name;
    string DINO_name_fx;
    string cursor = "_";
    /// <summary>
    /// Subtitle alpha, pushed into subt.a and the label colour.
    /// </summary>
    float alfasubt;
    /// <summary>
    /// Flips to true once, at 7 s, when the second line replaces the first.
    /// </summary>
    bool subt_change = false;
    Color subt = new Color(1, 1, 1, 0);
    /// <summary>
    /// The subtitle pair for the mission; only missions 2, 4, 6, 8 and 10 set it.
    /// </summary>
    string intro_comp1;
    string intro_comp2;
    bool subtitles_onoff;
    int LANGUAGE;
    /// intro_jungle1...
    string intro_jungle1a_eng = "Dinosaurs have begun to show hostility.";
    string intro_jungle1b_eng = "Fortunately, I've found resources abandoned by the team.";
    string intro_jungle1a_esp = "Los dinosaurios han comenzado a mostrarse hostiles.";
    string intro_jungle1b_esp = "Por suerte, he encontrado recursos abandonados por el equipo.";
    /// intro_bridge1...
    string intro_bridge1a_eng = "What a cliff! It's getting really dangerous.";
    string intro_bridge1b_eng = "I can see the desert on the other side of the bridge.";
    string intro_bridge1a_esp = "¡Menudo vértigo! Esto se pone peligroso.";
    string intro_bridge1b_esp = "El desierto espera al otro lado del puente y debo cruzarlo a toda costa.";
    /// intro_desert1...
    string intro_desert1a_eng = "The desert is huge...";
    string intro_desert1b_eng = "...and this damn heat is killing me!";
    string intro_desert1a_esp = "El desierto es enorme...";
    string intro_desert1b_esp = "... y este maldito calor me está matando.";
    /// intro_volcano1...
    string intro_volcano1a_eng = "Finally! Beyond the volcano is the scientific base.";
    string intro_volcano1b_eng = "Go ahead!";
    string intro_volcano1a_esp = "¡Por fin! Tras el volcán está la base científica.";
    string intro_volcano1b_esp = "¡Alla vamos!";
    /// intro_base1...
    string intro_base1a_eng = "It's here: a rock-hard skin and just a few weak points.";
    string intro_base1b_eng = "REX is the KING.";
    string intro_base1a_esp = "El REY esta aquí...";
    string intro_base1b_esp = "...una piel dura como el acero y muy pocos puntos débiles";

    void Start()
    {
        int current_mission = PlayerPrefs.GetInt("current_mission");

        LANGUAGE = PlayerPrefs.GetInt("LANGUAGE");

        // Copia los textos de la historia fx
        if (current_mission == 2)
        {
            // LANGUAGE 1 selects Spanish; every other value, including 0 from an unset key,
            // selects English.
            if (LANGUAGE == 1)
            {
                intro_comp1 = intro_jungle1a_esp;
                intro_comp2 = intro_jungle1b_esp;
            }
            else
            {
                intro_comp1 = intro_jungle1a_eng;
                intro_comp2 = intro_jungle1b_eng;
            }
        }

        if (current_mission == 4)
        {
            if (LANGUAGE == 1)
            {
                intro_comp1 = intro_bridge1a_esp;
                intro_comp2 = intro_bridge1b_esp;
            }
            else
            {
                intro_comp1 = intro_bridge1a_eng;
                intro_comp2 = intro_bridge1b_eng;
            }
        }

        if (current_mission == 6)
        {
            if (LANGUAGE == 1)
            {
                intro_comp1 = intro_desert1a_esp;
                intro_comp2 = intro_desert1b_esp;
            }
            else
            {
                intro_comp1 = intro_desert1a_eng;
                intro_comp2 = intro_desert1b_eng;
            }
        }

        if (current_mission == 8)
        {
            if (LANGUAGE == 1)
            {
                intro_comp1 = intro_volcano1a_esp;
                intro_comp2 = intro_volcano1b_esp;
            }
            else
            {
                intro_comp1 = intro_volcano1a_eng;
                intro_comp2 = intro_volcano1b_eng;
            }
        }

        if (current_mission == 10)
        {
            if (LANGUAGE == 1)
            {
                intro_comp1 = intro_base1a_esp;
                intro_comp2 = intro_base1b_esp;
            }
            else
            {
                intro_comp1 = intro_base1a_eng;
                intro_comp2 = intro_base1b_eng;
            }
        }

        // Subtitles are shown for any nonzero value; an absent key gives 0, which means off.
        if (PlayerPrefs.GetInt("subtitles_yes_no") == 0)
            subtitles_onoff = false;
        else
            subtitles_onoff = true;

        // Starts the first line as a transparent lone cursor with the timer armed. This needs
        // intro_comp1 to have been set by one of the mission branches above.
        DINO_name_lenght = intro_comp1.Length;
        DINO_name_fx = intro_comp1;
        DINO_name.text = "_";
        DINO_name_index = 0;
        DINO_name_counter = 0.1f;
        DINO_name.color = subt;

        // Skip path: stage objects and fadex_in are shown and Cam_wave is set to 1. This object
        // then switches off, so its Update stops.
        if (stage_manager.salta_intros_static)
        {
            for (int i = 0; i < stageone.Count; i++)
            {
                stageone[i].SetActive(true);
            }

            fadex_in.SetActive(true);

            wave.SetInteger("Cam_wave", 1);

            this.gameObject.SetActive(false);
        }
        else {
            // Written only when the intro plays; for example, last_played_mission 4 stores INTRO4
            // = 1.
            int last_player_mission = PlayerPrefs.GetInt("last_played_mission");
            PlayerPrefs.SetInt("INTRO" + last_player_mission.ToString(), 1);

            // Number of seconds after which Update hands over to the stage.
            start_time = stage_manager.duracion_intro;

            A.a = 0f;

            deactivate = true;

            // Clears both lists before the intro list is shown again, keeping the stage hidden
            // meanwhile.
            Stage_off();

            for (int i = 0; i < intro_raptors.Count; i++)
            {
                intro_raptors[i].SetActive(true);
            }
        }
    }

    void Update()
    {
        // Seconds since the first Update; all subtitle and handover timings read it.
        counterf += Time.deltaTime;

        if (subtitles_onoff == true)
        {
            // Fade out TEXTO
            if (subt_change == false && counterf > 6f && alfasubt > 0f)
            {
                // From 6 s to 7 s the fade-in below still adds dt/1.3 and writes the label. The
                // net drop is therefore about 1.23 per second.
                alfasubt -= Time.deltaTime * 2;
            }
            // Fade in TEXTO
            if (counterf > 1.2f && alfasubt < 1)
            {
                // From 0, alpha reaches 1 in about 1.3 s, so the first line is fully visible near
                // 2.5 s.
                alfasubt += Time.deltaTime / 1.3f;
                subt.a = alfasubt;
                DINO_name.color = subt;
            }

            // Fade out TEXTO
            if (subt_change == true && counterf > 13f && alfasubt > 0f)
            {
                // The second line dims the same way after 13 s.
                alfasubt -= Time.deltaTime * 2;
            }

            // cambia SUBTITULO
            if (subt_change == false && counterf > 7f)
            {
                // Happens once: typing restarts on the second line, and alpha is set to 0 so the
                // line fades in afresh.
                subt_change = true;
                DINO_name_lenght = intro_comp2.Length;
                DINO_name_fx = intro_comp2;
                DINO_name.text = "_";
                DINO_name_index = 0;
                DINO_name_counter = 0.1f;
                alfasubt = 0f;
                subt.a = alfasubt;
                DINO_name.color = subt;
            }

            // Desarrolla el SUBTITULO
            if (counterf > 1.2f && DINO_name_counter > 0f)
            {
                // The timer restarts at 0.1 and fires past 0.14, which adds roughly one character
                // every 0.04 s, and no more than one per frame.
                DINO_name_counter += Time.deltaTime;

                if (DINO_name_counter > 0.14f)
                {
                    // Removes the cursor, appends the next character and re-adds the cursor: "It_"
                    // becomes "It'_".
                    DINO_name.text = DINO_name.text.Substring(0, DINO_name.text.Length - 1);
                    DINO_name.text += DINO_name_fx[DINO_name_index];
                    DINO_name.text += cursor;
                    DINO_name_counter = 0.1f;
                    DINO_name_index++;

                    // Once the last character is in, the timer goes to 0 to stop typing, and the
                    // final cursor is dropped.
                    if (DINO_name_index + 1 > DINO_name_lenght)
                    {
                        DINO_name_counter = 0;
                        DINO_name.text = DINO_name.text.Substring(0, DINO_name.text.Length - 1);
                    }
                }
            }
        }


        // Stage_on clears deactivate and disables this object, so the handover happens only once.
        if (counterf > start_time && deactivate == true)
        {
            Stage_on();
        }

        if (counterf > start_time && deactivate == true)
        {
            Stage_on();
        }
    }

    /// <summary>
    /// Hides the intro objects, shows the stage objects, sends stage_manager.wave_n to Cam_wave,
    /// and then turns this object off.
    /// </summary>
    void Stage_on()
    {
        for (int i = 0; i < intro_raptors.Count; i++)
        {
            // Null entries are skipped.
            if (intro_raptors[i] != null)
            { 
                intro_raptors[i].SetActive(false);
            }
        }

        for (int i = 0; i < stageone.Count; i++)
        {
            stageone[i].SetActive(true);
        }

        wave.SetInteger("Cam_wave", stage_manager.wave_n);

        deactivate = false;

        this.gameObject.SetActive(false);
    }

    /// <summary>
    /// Hides every intro and stage object.
    /// </summary>
    void Stage_off()
    {
        for (int i = 0; i < intro_raptors.Count; i++)
        {
            intro_raptors[i].SetActive(false);
        }

        for (int i = 0; i < stageone.Count; i++)
        {
            stageone[i].SetActive(false);
        }
    }
}
