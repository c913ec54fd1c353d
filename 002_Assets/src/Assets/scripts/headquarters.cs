/*
 * Drives a headquarters bonus screen in which each numbered task keeps a saved state in
 * PlayerPrefs under "BONUS" plus its index: 0 pending, 1 completed but unclaimed, 2 claimed.
 * OnEnable rebuilds the list through refresh_bonus and caches the player's money and gold, then
 * Start writes localized labels chosen by the saved LANGUAGE index. Panel_on2go moves a task from
 * 0 to 1, and ClaimReward moves it from 1 to 2, then uses timed Invoke calls to add money and
 * gold, pulse the nav glows, hand crate counts to PlayerPrefs and rebuild the list. All per-bonus
 * arrays are parallel and indexed by the same bonus number.
 */
using UnityEngine;
using UnityEngine.UI;

public class headquarters : MonoBehaviour{

    /// <summary>
    /// The header lists state codes, but the code below only acts on 0, 1 and 2; Panel_Bonus is the
    /// parent object per bonus and its Length drives every loop, so each other per-bonus array
    /// needs at least as many entries.
    /// </summary>
    [Space(1)]
    [Header("0-NEW 1-GOT 2-OFF 3-DEAD 5-GOToutside")]

    public GameObject[] Panel_Bonus; 


    /// <summary>
    /// Receives the "exit_score_now" message from hay_crates once a claimed bonus carries crates.
    /// </summary>
    public GameObject main_menu_reset_bonus_time;

    public AudioClip[] headquarter_sfx;
    private AudioSource hq_sfx;

    public Animator glow_money_nav;
    public Animator glow_gold_nav;
    /// <summary>
    /// Loaded from PlayerPrefs in OnEnable, then increased in place by the glow callbacks, which
    /// write the new total back.
    /// </summary>
    private int player_gold;
    private int player_money;
    public Text gold_nav;
    public Text money_nav;

    /// <summary>
    /// Reward amounts per bonus index; a value above zero makes the matching icon, glow and delayed
    /// payout appear.
    /// </summary>
    public int[] bonus_crates_n;
    public int[] bonus_money_n;
    public int[] bonus_gold_n;

    public GameObject[] Panel_on_Bonus;
    public GameObject[] Panel_got_Bonus;
    public GameObject[] Panel_off_Bonus;
    public GameObject[] Panel_GLOW;
   
    public Button[] Panel_but_claim;
    public Text[] Panel_but_claim_text;
    public Text[] Panel_reclamado_text;
   
    public GameObject[] Bonus_arrows;
    public GameObject[] Bonus_checkbox;

    public Text[] Bonus_objective;
   
    public GameObject[] Bonus_crate;
    public GameObject[] Bonus_money;
    public GameObject[] Bonus_gold;
   
    public GameObject[] Bonus_crate_glow;
    public GameObject[] Bonus_money_glow;
    public GameObject[] Bonus_gold_glow;
   
   
    public Text[] Bonus_crate_text;
    public Text[] Bonus_money_text;
    public Text[] Bonus_gold_text;
  
    public Text countdown_hour;
    public Text countdown_min;

    private int sumatorio_bonus;
    /// <summary>
    /// Bonus index of the latest claim; the Invoke callbacks take no arguments, so they read the
    /// reward amounts through this field when they fire.
    /// </summary>
    private int panel_to_exit_crates;

    private int hora_refresh;
    private int minuto_refresh;

    /// <summary>
    /// Index into every two-entry text array: 0 picks the English string, 1 the Spanish one.
    /// </summary>
    private int LANGUAGE;
    public Text headquaters_title;
    public Text headquater_secondary;
    public Text time_to_next_text;
    public Text objective_text;
    public Text reward_text;
    
    string[] bonus_01_texto = new string[] { "1 VIEW \"THE ISLAND\" CUTSCENE","1 VER LA INTRO \"LA ISLA\""};
    string[] bonus_02_texto = new string[] { "2 PLAY YOUR FIRST MISSION","2 JUEGA TU PRIMERA MISIÓN" };
    string[] bonus_03_texto = new string[] { "3 UPGRADE ANY ITEM","3 MEJORA CUALQUIER ITEM" };
    string[] bonus_04_texto = new string[] { "4 COMPLETE YOUR FIRST MISSION","4 COMPLETA TU PRIMERA MISIÓN" };
    string[] bonus_05_texto = new string[] { "5 LEVEL UP TO LEVEL 2","5 SUBE AL NIVEL 2" };
    string[] bonus_06_texto = new string[] { "6 CROSS THE \"HANGING BRIDGE\"","6 CRUZA EL PASO AL DESIERTO" };
    string[] bonus_07_texto = new string[] { "7 GET THE AUTOMATIC RIFLE", "7 CONSIGUE EL RIFLE AUTOMÁTICO" };
    
    string[] claim_texto = new string[] { "CLAIM", "RECLAMAR" };
    string[] claimed_texto = new string[] { "CLAIMED", "RECLAMADO" };
    string[] time_to_next_texto = new string[] { "TIME FOR NEXT BONUS", "TIEMPO HASTA NUEVO BONUS" };
    string[] objective_texto = new string[] { "TASK", "OBJETIVO" };
    string[] reward_texto = new string[] { "BONUS", "BONUS" };
    string[] headquarters_texto = new string[] { "HEADQUARTERS", "CUARTEL GENERAL" };
    string[] secondary_texto = new string[] { "COMPLETE THE TASK AND GET THE REWARD", "COMPLETA LOS OBJETIVOS Y CONSIGUE LOS BONUS" };
    string[] no_more_orders_text = new string[] { "YOU'VE COMPLETED ALL THE OBJECTIVES", "HAS COMPLETADO TODOS LOS OBJETIVOS" };
    public Text no_more_orders;

    /// <summary>
    /// Count of bonuses in state 0 or 1, set by refresh_bonus.
    /// </summary>
    private int bonus_activos_en_lista;

    // Use this for initialization
    void Start()
    {
        // Unity runs OnEnable before Start on the first activation, so bonus_activos_en_lista
        // already holds refresh_bonus's count when the visibility toggles below read it.
        hq_sfx = GetComponent<AudioSource>();

        // PlayerPrefs.GetInt returns 0 for a missing key, so an unset language falls back to
        // English; any value other than 0 or 1 would throw IndexOutOfRangeException on the lookups
        // below.
        LANGUAGE = PlayerPrefs.GetInt("LANGUAGE");
        no_more_orders.text = no_more_orders_text[LANGUAGE].ToString();
        no_more_orders.gameObject.SetActive(bonus_activos_en_lista == 0);
        objective_text.gameObject.SetActive(bonus_activos_en_lista != 0);
        reward_text.gameObject.SetActive(bonus_activos_en_lista != 0);

        headquaters_title.text = headquarters_texto[LANGUAGE].ToString();
        headquater_secondary.text = secondary_texto[LANGUAGE].ToString();
        time_to_next_text.text = time_to_next_texto[LANGUAGE].ToString();
        objective_text.text = objective_texto[LANGUAGE].ToString();
        reward_text.text = reward_texto[LANGUAGE].ToString();
        
        Bonus_objective[0].text = bonus_01_texto[LANGUAGE].ToString();
        Bonus_objective[1].text = bonus_02_texto[LANGUAGE].ToString();
        Bonus_objective[2].text = bonus_03_texto[LANGUAGE].ToString();
        Bonus_objective[3].text = bonus_04_texto[LANGUAGE].ToString();
        Bonus_objective[4].text = bonus_05_texto[LANGUAGE].ToString();
        Bonus_objective[5].text = bonus_06_texto[LANGUAGE].ToString();
        Bonus_objective[6].text = bonus_07_texto[LANGUAGE].ToString();
        
        // Fixed at 7 to match the seven task strings, so both claim text arrays need at least
        // seven entries.
        for (int i = 0; i < 7; i++)   {
            Panel_but_claim_text[i].text = claim_texto[LANGUAGE].ToString();
            Panel_reclamado_text[i].text = claimed_texto[LANGUAGE].ToString();
        }
    }

    void bonus_ask_for_time()
    {
    }

    /// <summary>
    /// Rebuilds the visible task list from saved states in two passes: the first hides every panel
    /// and counts the open tasks, the second styles and shows open tasks in index order up to a
    /// cap.
    /// </summary>
    void refresh_bonus()
    {
        bonus_activos_en_lista = 0;
        for (int i = 0; i < Panel_Bonus.Length; ++i)
         {
            Panel_Bonus[i].SetActive(false);
               // States 0 and 1 count as open; claimed (2) and any other code do not.
               if(PlayerPrefs.GetInt("BONUS" + i.ToString())<2)
            {
                bonus_activos_en_lista += 1;
            }
            
         }
        Debug.Log("bonus activos en lista: " + bonus_activos_en_lista.ToString());

        // Only the empty case is handled here; with open tasks the header labels keep whatever
        // visibility they already had.
        if (bonus_activos_en_lista == 0)
        {
            no_more_orders.gameObject.SetActive(true);
            objective_text.gameObject.SetActive(false);
            reward_text.gameObject.SetActive(false);
        }

        // dead_bonus is read from PlayerPrefs and lowers the cap. Example: seven panels with
        // dead_bonus 2 give 5, so min(4, 5) = 4 tasks can show; dead_bonus 5 gives 2.
        int total_bonus_que_crecen = Panel_Bonus.Length-PlayerPrefs.GetInt("dead_bonus");
        //dead_bonus ++ desde el headquarter_check

        sumatorio_bonus = 0;
        int bonus_mostrados = 0;

        for (int i = 0; i < Panel_Bonus.Length; ++i)
         {
            int miestado = PlayerPrefs.GetInt("BONUS" + i.ToString());

            // bonus_mostrados and sumatorio_bonus are incremented together, so this caps the list
            // at the smaller of 4 and total_bonus_que_crecen; once the cap is reached, later
            // indices are left as the first pass set them.
            if(bonus_mostrados < 4 && sumatorio_bonus < total_bonus_que_crecen)     {
                //primero las desactivo todas(para que no salgan 2)
                Panel_on_Bonus[i].SetActive(false);
                Panel_got_Bonus[i].SetActive(false);
                Panel_off_Bonus[i].SetActive(false);
                    
                    Bonus_crate_glow[i].SetActive(false);
                    Bonus_money_glow[i].SetActive(false);
                    Bonus_gold_glow[i].SetActive(false);
                

             //estado del bonus (0)
                    if(miestado==0)    {
                     
                        // BACKGROUND
                        Panel_on_Bonus[i].SetActive(true);

                        //FLECHA INFO ON
                        Bonus_arrows[i].SetActive(true);
                        //CHECK INFO OFF
                        Bonus_checkbox[i].SetActive(false);

                        //setea estado del panel... la base de este... //reclamado
                        Panel_reclamado_text[i].gameObject.SetActive(false);
                    }
                    //estado del bonus (1)
                    if(miestado==1)  {
                       
                        //BACKGROUND
                        Panel_got_Bonus[i].SetActive(true);

                        //FLECHA INFO OFF
                        Bonus_arrows[i].SetActive(false);
                        //CHECK INFO ON
                        Bonus_checkbox[i].SetActive(true);

                        //setea estado del panel... nota al margen.. //reclamado
                        Panel_reclamado_text[i].gameObject.SetActive(false);

                        //ACTIVA CLICKABILIDAD BUTTON
                        Panel_but_claim[i].gameObject.SetActive(true);
                        Panel_but_claim[i].interactable = true;

                
                    }
                    //estado del bonus (2)
                    if(miestado==2)    {
                
                        //BACKGROUND
                        Panel_off_Bonus[i].SetActive(true);

                        //FLECHA INFO OFF
                        Bonus_arrows[i].SetActive(false);
                        //CHECK INFO OFF
                        Bonus_checkbox[i].SetActive(false);

                            //setea estado del panel... nota al margen.   //reclamado
                        Panel_reclamado_text[i].gameObject.SetActive(true);
                    }

                //para que no mire bonus anominimos
                if(miestado<2)  {          
                    //SUMATORIO DE BONUS Y PARA QUE NO SE ENCIMEN
                    bonus_mostrados = bonus_mostrados + 1;

                    //sumatorio_bonus dependerá del estado de la mision y de bonus_dead que se calcula en headquarters check.cs
                    sumatorio_bonus = sumatorio_bonus + 1;
                        // Only open tasks use a slot and get their parent panel turned back on, so
                        // a claimed task reaching this loop has its off background and claimed
                        // label set yet stays hidden from the first pass.
                        Panel_Bonus[i].SetActive(true);
                    

                    // Reward icons are only switched on here, never off, and their glow is lit
                    // only for state 1, marking a reward ready to claim.
                    if(bonus_crates_n[i] > 0) {
                        Bonus_crate[i].SetActive(true);
                    
                        Bonus_crate_text[i].text = bonus_crates_n[i].ToString();

                        if(miestado==1)     {
                            Bonus_crate_glow[i].SetActive(true);
                        }
                    }
                    if(bonus_money_n[i] > 0) {
                        Bonus_money[i].SetActive(true);
                    
                        Bonus_money_text[i].text = bonus_money_n[i].ToString();

                        if(miestado==1)  {
                            Bonus_money_glow[i].SetActive(true);
                        }
                    }
                    if(bonus_gold_n[i] > 0)  {
                        Bonus_gold[i].SetActive(true);
                    
                        Bonus_gold_text[i].text = bonus_gold_n[i].ToString();

                        if(miestado==1)    {
                            Bonus_gold_glow[i].SetActive(true);
                        }
                    }

                }
            }
        }
    }

    /// <summary>
    /// Runs each time the screen is shown, so the list and cached currency reflect the latest saved
    /// values; the cache must be loaded before any claim adds to it.
    /// </summary>
    void OnEnable()
    {
        refresh_bonus();

        player_gold = PlayerPrefs.GetInt("player_gold");
        player_money = PlayerPrefs.GetInt("player_money");

    }

    void refresh_countdown_min(int minuto)
    {
    }



    void set_bonus_time_after_hidden_refresh()
    {
    }


    void refresh_countdown_hour(int hora)
    {
    }

    void compare_dates()
    {
    }  


    /// <summary>
    /// Converts the claimed bonus's crate count into the crate_left and crate_right prefs: 0 gives
    /// 1 and 1, 1 gives 2 and 1, 2 or more gives 2 and 2. Only a nonzero count sends
    /// exit_score_now.
    /// </summary>
    void hay_crates()
    {
        int crate_persepenso = bonus_crates_n[panel_to_exit_crates];
        Debug.Log("crea crates  valor viene de bonus_crates_n");
        Debug.Log(crate_persepenso);
        if (crate_persepenso == 0)
        {
            PlayerPrefs.SetInt("crate_left", 1);
            PlayerPrefs.SetInt("crate_right", 1); 
        }
        else
        {
            if (crate_persepenso == 1)
            {
                PlayerPrefs.SetInt("crate_left", 2);
                PlayerPrefs.SetInt("crate_right", 1);
            }
            else
            {
                PlayerPrefs.SetInt("crate_left", 2);
                PlayerPrefs.SetInt("crate_right", 2);
            }

            // SendMessage calls the method by name on the components of that object, so the
            // receiver must keep the name exit_score_now.
            main_menu_reset_bonus_time.SendMessage("exit_score_now");

        }

    }

    /// <summary>
    /// Marks the panel as claimed, updates its visuals at once, then staggers the payout. Example
    /// with money, gold and crates all above zero: money glow on at 0 s and off at 0.7 s, gold on
    /// at 0.5 s and off at 1.2 s, crates at 1.7 s, while refresh_bonus rebuilds the list at 1.5 s.
    /// With crates alone, hay_crates runs at 0.7 s.
    /// </summary>
    public void ClaimReward(int panel)
    {
       // Invoke resolves methods by their string name, so renaming any method invoked in this
       // class silently stops the call.
       Invoke("refresh_bonus", 1.5f);

        //SOLO PUEDE RECLAMAR 1 A LA VEZ
        for (int i = 0; i < Panel_Bonus.Length; ++i)
        {

           int miestado = PlayerPrefs.GetInt("BONUS" + i.ToString());
            if (miestado == 1)
            {
                // Every task still awaiting a claim loses button interaction until the delayed
                // refresh_bonus re-enables the buttons of state-1 tasks, so only one claim runs
                // during the payout animation.
                Panel_but_claim[i].interactable = false;
            }

       
        }      

        // Saved before any reward is paid, so the next refresh_bonus already treats the task as
        // claimed.
        PlayerPrefs.SetInt("BONUS" + panel.ToString(), 2);

        //desactivar checkbox
        Panel_GLOW[panel].SetActive(false);

        //desactiva background on
        Panel_got_Bonus[panel].SetActive(false);
        //activa background off
        Panel_off_Bonus[panel].SetActive(true);

        Panel_but_claim[panel].gameObject.SetActive(true);
        Panel_but_claim[panel].interactable = true;

        //desactiva efecto glow
        Bonus_crate_glow[panel].SetActive(false);
        Bonus_money_glow[panel].SetActive(false);
        Bonus_gold_glow[panel].SetActive(false);

        //desactiva info pendiente
        Bonus_arrows[panel].SetActive(false);
        Bonus_checkbox[panel].SetActive(false);

        //setea estado del panel
        Panel_reclamado_text[panel].gameObject.SetActive(true);

        //desactiva boton info pendiente
        Panel_but_claim[panel].gameObject.SetActive(false);

        float despuespor = 0;

        // Must be set before the Invoke calls below fire, since they read it instead of taking the
        // panel as an argument.
        panel_to_exit_crates = panel; //luego la uso para crear crates y guardar el dinero

        if (bonus_money_n[panel] > 0)
        {
            Invoke("money_bought_on_glow", despuespor);
            Invoke("money_bought_off_glow", despuespor + 0.7f);
            // Each reward type present pushes the next one 0.5 s later, overlapping the previous
            // 0.7 s glow.
            despuespor = despuespor + 0.5f;
        }
        if (bonus_gold_n[panel] > 0)
        {
            Invoke("gold_bought_on_glow", despuespor);
            Invoke("gold_bought_off_glow", despuespor + 0.7f);
            despuespor = despuespor + 0.5f;
        }
        if (bonus_crates_n[panel] > 0)
        {           

            Invoke("hay_crates", (despuespor+0.7f));

        }
    }

    /// <summary>
    /// Adds the claimed money to the total cached in OnEnable, saves it and shows it while turning
    /// on the nav glow.
    /// </summary>
    void money_bought_on_glow()
    {
        glow_money_nav.SetBool("item_glow_on", true);
        player_money = player_money + bonus_money_n[panel_to_exit_crates];
        PlayerPrefs.SetInt("player_money", player_money);
        money_nav.text = player_money.ToString();
    }

    /// <summary>
    /// Same as the money step for gold: adds to the cached total, saves, shows and lights the gold
    /// glow.
    /// </summary>
    void gold_bought_on_glow()
    {
        glow_gold_nav.SetBool("item_glow_on", true);
        player_gold = player_gold + bonus_gold_n[panel_to_exit_crates];
        PlayerPrefs.SetInt("player_gold", player_gold);
        gold_nav.text = player_gold.ToString();
    }


    /// <summary>
    /// Moves a task from pending to completed-but-unclaimed and shows the got background, checkbox,
    /// claim button and a glow for each reward above zero, matching what refresh_bonus draws for
    /// state 1.
    /// </summary>
    public void Panel_on2go(int panel) 
    {
       
       PlayerPrefs.SetInt("BONUS" + panel.ToString(),1);

        //activa checkbox
        Panel_GLOW[panel].SetActive(true);

        //desactiva background on
        Panel_on_Bonus[panel].SetActive(false);
        //activa background got
        Panel_got_Bonus[panel].SetActive(true);

        //activa clickabilidad button
        Panel_but_claim[panel].gameObject.SetActive(true);
        Panel_but_claim[panel].interactable = true;

        //activa info pendiente
        Bonus_arrows[panel].SetActive(false);
        Bonus_checkbox[panel].SetActive(true);
        
        //setea estado del panel
        Panel_reclamado_text[panel].gameObject.SetActive(false);

        //activa efecto glow
        if (bonus_crates_n[panel] > 0)
        {
            Bonus_crate_glow[panel].SetActive(true);
        }

        if (bonus_money_n[panel] > 0)
        {
            Bonus_money_glow[panel].SetActive(true);
        }

        if (bonus_gold_n[panel] > 0)
        {
            Bonus_gold_glow[panel].SetActive(true);
        }
    }



    /// <summary>
    /// Ends the glow started by money_bought_on_glow; ClaimReward invokes it 0.7 s after the start.
    /// </summary>
    void money_bought_off_glow()
    {
        glow_money_nav.SetBool("item_glow_on", false);

    }

    void gold_bought_off_glow()
    {
        glow_gold_nav.SetBool("item_glow_on", false);
    }

    /// <summary>
    /// Uses clip 0 of headquarter_sfx while Play_claim uses clip 1, so the array needs at least two
    /// entries.
    /// </summary>
    public void Play_got()
    {
        hq_sfx.clip = headquarter_sfx[0];
        hq_sfx.Play();
    }

    public void Play_claim()
    {
        hq_sfx.clip = headquarter_sfx[1];
        hq_sfx.Play();
    }
}
