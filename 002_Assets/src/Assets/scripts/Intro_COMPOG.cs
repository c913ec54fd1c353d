/*
 * Runs the intro for missions 1, 3, 5, 7 and 9, then hands over to the stage. Start picks the two
 * subtitle lines for the saved mission and language and writes the INTRO key to PlayerPrefs. It
 * then either shows the stage objects at once or hides them and shows the intro objects. Update
 * times everything from one counter: from 1.2 s the first line types out letter by letter behind a
 * cursor and fades in, and at 7 s the second line replaces it. Once the counter passes
 * stage_manager.duracion_intro, Stage_on swaps the intro for the stage and deactivates this
 * object.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using UnityEngine.Profiling;

public class Intro_COMPOG : MonoBehaviour {

    public List<GameObject> intro_compog;
    public List<GameObject> stageone;
    int counter_intro = 0;
    float start_time;
    float counterf = 0f;
    bool deactivate;
    public Animator wave;
    public static float dura_compsog;

    Color A = Color.black;

    /// <summary>
    /// Length of the line being typed; typing ends once DINO_name_index reaches it.
    /// </summary>
    int DINO_name_lenght;
    int DINO_name_index;
    /// <summary>
    /// Typing timer. It is held at 0.1 while typing and adds a character each time it passes 0.14.
    /// It is set to 0 once the line is done, which stops typing.
    /// </summary>
    float DINO_name_counter;
    public Text DINO_name;
    string DINO_name_fx;
    string cursor = "_";
    /// <summary>
    /// Subtitle alpha, copied into subt.a and then into the label colour.
    /// </summary>
    float alfasubt;
    /// <summary>
    /// False while the first line shows; set once at 7 s, when the second line takes over.
    /// </summary>
    bool subt_change = false;
    Color subt = new Color(1, 1, 1, 0);
    /// <summary>
    /// The two subtitle lines for the current mission; only missions 1, 3, 5, 7 and 9 assign them.
    /// </summary>
    string intro_comp1;
    string intro_comp2;
    bool subtitles_onoff;
    int LANGUAGE;
    /// intro_jungle1...
    string intro_jungle1a_eng = "We had a bad landing and the pilot was seriously injured.";
    string intro_jungle1b_eng = "Resources are low and the rescue mission is endangered.";
    string intro_jungle1a_esp = "Tuvimos un aterrizaje forzoso y el piloto resultó malherido.";
    string intro_jungle1b_esp = "Hay pocos recursos y la misión de rescate está en peligro.";
    /// intro_bridge1...
    string intro_bridge1a_eng = "I've managed to get out alive from the jungle!";
    string intro_bridge1b_eng = "Now I must cross this huge cliff to reach the center of the island.";
    string intro_bridge1a_esp = "¡He salido vivo de la jungla!";
    string intro_bridge1b_esp = "Si quiero continuar tendré que cruzar este enorme acantilado.";
    /// intro_desert1...
    string intro_desert1a_eng = "Those winged beasts almost ripped my head off!";
    string intro_desert1b_eng = "Dinosaurs are getting bigger...";
    string intro_desert1a_esp = "¡Esas bestias aladas casi me arrancan la cabeza!";
    string intro_desert1b_esp = "Además, los dinosaurios que me atacan son cada vez más grandes.";
    /// intro_volcano1...
    string intro_volcano1a_eng = "It's obvious that the dinosaurs are procreating.";
    string intro_volcano1b_eng = "LAVA VALLEY has always been uninhabited.";
    string intro_volcano1a_esp = "Es evidente que los dinosaurios están procreando.";
    string intro_volcano1b_esp = "LAVA VALLEY ha estado siempre deshabitado.";
    /// intro_base1...
    string intro_base1a_eng = "The base is deserted except for those vermin.";
    string intro_base1b_eng = "I hope the team survived in this mousetrap.";
    string intro_base1a_esp = "La base está desierta excepto por esas alimañas.";
    string intro_base1b_esp = "Espero que el equipo haya sobrevivido en esta ratonera.";

    void Start()
    {
        int current_mission = PlayerPrefs.GetInt("current_mission");

        LANGUAGE = PlayerPrefs.GetInt("LANGUAGE");

        // Copia los textos de la historia fx
        if (current_mission == 1)
        {
            // LANGUAGE 1 picks the Spanish pair; any other value, including 0 for an unset key,
            // picks English.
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

        if (current_mission == 3)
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

        if (current_mission == 5)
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

        if (current_mission == 7)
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

        if (current_mission == 9)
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

        // Any nonzero saved value turns subtitles on; a missing key reads as 0, which means off.
        if (PlayerPrefs.GetInt("subtitles_yes_no") == 0)
            subtitles_onoff = false;
        else
            subtitles_onoff = true;

        // Arms typing of the first line: the label starts as a lone cursor and fully transparent.
        // intro_comp1 must have been set by one of the mission branches above.
        DINO_name_lenght = intro_comp1.Length;
        DINO_name_fx = intro_comp1;
        DINO_name.text = "_";
        DINO_name_index = 0;
        DINO_name_counter = 0.1f;
        DINO_name.color = subt;

        // Añade una mision de los INTROS cada vez que va a una nueva mision
        int last_player_mission = PlayerPrefs.GetInt("last_played_mission");
        // Runs before the skip check, so the INTRO key is written in both branches; for example,
        // last_played_mission 3 stores INTRO3 = 1.
        PlayerPrefs.SetInt("INTRO" + last_player_mission.ToString(), 1);

        // Skip path: the stage objects appear at once, Cam_wave is set to 0, and this object
        // switches itself off, so Update no longer runs.
        if (stage_manager.salta_intros_static)
        {
            Debug.Log("Se salta la intro de Intro_compog");
            for (int i = 0; i < stageone.Count; i++)
            {
                stageone[i].SetActive(true);
            }

            this.gameObject.SetActive(false);

            wave.SetInteger("Cam_wave", 0);
        }
        else
        {
            Debug.Log("NO NO NO se salta la intro de Intro_compog");

            // Number of seconds after which Update hands over to the stage.
            start_time = stage_manager.duracion_intro;

            A.a = 0f;

            deactivate = true;

            // Hides both lists, then only the intro list is shown again, so the stage stays hidden
            // during the intro.
            Stage_off();

            for (int i = 0; i < intro_compog.Count; i++)
            {
                intro_compog[i].SetActive(true);
            }
        }
    }

    void Update()
    {
        // Seconds since the first Update; every timing below compares against it.
        counterf += Time.deltaTime;

        if (subtitles_onoff == true)
        {
            // Fade out TEXTO
            if (subt_change == false && counterf > 6f && alfasubt > 0f)
            {
                // Between 6 s and 7 s this runs alongside the fade-in below, which is what writes
                // alpha to the label. The first line therefore dims at a net 2 − 1/1.3 ≈ 1.23 per
                // second.
                alfasubt -= Time.deltaTime*2 ;
            }
            // Fade in TEXTO
            if (counterf > 1.2f && alfasubt < 1)
            {
                // From 0, alpha reaches 1 after about 1.3 s, so the first line is fully visible
                // near 2.5 s.
                alfasubt += Time.deltaTime / 1.3f;
                subt.a = alfasubt;
                DINO_name.color = subt;
            }

            // Fade out TEXTO
            if (subt_change == true && counterf > 13f && alfasubt > 0f)
            {
                // The second line fades at the same net rate, starting after 13 s.
                alfasubt -= Time.deltaTime * 2;
            }

            // cambia SUBTITULO
            if (subt_change == false && counterf > 7f)
            {
                // Happens once: typing restarts with the second line, and alpha is reset to 0 so
                // the line fades in again while it types.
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
                // The timer restarts at 0.1 and fires past 0.14, so one character is added about
                // every 0.04 s, and at most one per frame.
                DINO_name_counter += Time.deltaTime;

                if (DINO_name_counter > 0.14f)
                {
                    // Strips the cursor, adds the next character and restores the cursor: "We_"
                    // becomes "We _".
                    DINO_name.text = DINO_name.text.Substring(0, DINO_name.text.Length - 1);
                    DINO_name.text += DINO_name_fx[DINO_name_index];
                    DINO_name.text += cursor;
                    DINO_name_counter = 0.1f;
                    DINO_name_index++;

                    // After the last character the timer is set to 0 to stop typing, and the
                    // cursor is removed, leaving just the line.
                    if (DINO_name_index + 1 > DINO_name_lenght)
                    {
                        DINO_name_counter = 0;
                        DINO_name.text = DINO_name.text.Substring(0, DINO_name.text.Length - 1);
                    }
                }
            }
        }

        // Runs once, because Stage_on clears deactivate and switches this object off.
        if (counterf > start_time && deactivate == true)
        {
            Stage_on();
        }
    }

    /// <summary>
    /// Swaps the intro objects for the stage objects and passes stage_manager.wave_n to the camera
    /// animator as Cam_wave. It then turns this object off.
    /// </summary>
    void Stage_on()
    {
        for (int i = 0; i < intro_compog.Count; i++)
        {
            intro_compog[i].SetActive(false);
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
    /// Hides both the intro and stage lists.
    /// </summary>
    void Stage_off()
    {
        for (int i = 0; i < intro_compog.Count; i++)
        {
            intro_compog[i].SetActive(false);
        }

        for (int i = 0; i < stageone.Count; i++)
        {
            stageone[i].SetActive(false);
        }
    }
}
