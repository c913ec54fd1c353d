/*
 * Runs the upgrade shop screen, keeping its state in PlayerPrefs. OnEnable refreshes every
 * UPG_LIST entry from its saved upgn and state keys and messages each active entry its type.
 * buy_UPG takes an upgrade number (0–10 or 13) and opens the purchase panel: it loads the current
 * level into upg_blinker, lights the level boxes and fills in titles and per-level values. The
 * upgrade button is clickable only when levels remain and both money and gold suffice. Yes_BUY_UPG
 * charges the remembered upgrade and bumps its counters, then closes the panel and reruns OnEnable
 * after delays; Update blinks the level marker in between.
 */
using UnityEngine;
using UnityEngine.UI;

public class UPG_CONTROL : MonoBehaviour
{

    public GameObject mainmenu;
    public Animator[] upg_glow;
    public GameObject[] UPG_LIST;
    public Animator[] UPG_arrow_anim;

    [Space(1)]
    [Header ("0-LOCK 1-UPGRADEABLE 2-TIME 3-ON")]
    public int [] UPG_state;
    public Button button_upgrade;
    public Button button_close;
    public Button home_nav;
    public Button upgrades_nav;

    public Color red_no_resources;

    /// <summary>
    /// Slots 0–2 are the ammo, damage and reload icons. weapon_type slots 0–2 match upgrade groups
    /// {2,5,8}, {0,3,6,9} and {1,4,7,10}.
    /// </summary>
    public GameObject [] ico_type;
    public GameObject [] weapon_type;

    public Text [] upgn_text;

    /// <summary>
    /// Both cost arrays are indexed by upgrade number, so they need entries up to index 13.
    /// </summary>
    public int [] UPG_coste_MONEY;
    public int [] UPG_coste_GOLD;


    public GameObject black_triangle;

    public Text [] todos_but_upg_text;

    public Text upg_title1_text;
    public Text upg_title2_text;

    public Text upg_upgrade_to_text;
    public Text upg_what_upgrades_text;

    public Text upg_cost_title_text;
    public Text upg_cost_money_text;
    public Text upg_cost_gold_text;

    public Text upg_but_text;

    /// <summary>
    /// The trilev, box and arrow arrays hold the panel's three level slots (0–2). box_level_white,
    /// arrow_white and trilev_glow together form the blinking marker.
    /// </summary>
    public GameObject [] trilev_on;
    public GameObject [] trilev_glow;

    public Text [] Box_text_upgrade_n;
    public GameObject [] box_level_med;
    public GameObject [] box_level_white;
    public GameObject [] arrow_white;

    /// <summary>
    /// Read from PlayerPrefs and 0 when unset. It indexes the two-entry text arrays, so only 0
    /// (English) and 1 (Spanish) are valid.
    /// </summary>
    private int LANGUAGE;
    private string [] mejora_texto = new string [] { "UPGRADE", "MEJORAR" };

    private string [] barrel_texto = new string[] { "METERS", "METROS" };
    private string[] coste_title_texto = new string[] { "UPGRADE COST", "COSTE DE LA MEJORA" };
    private string[] upgrade_to_texto = new string[] { "UPGRADE LEVEL", "NIVEL DE MEJORA" };
    private string[] what_to_balas_texto = new string[] { "BULLET AMOUNT", "NÚMERO DE BALAS" };
    private string[] what_to_cartridge_texto = new string[] { "CARTRIDGES", "PROYECTILES" };
    private string[] seconds_texto = new string[] { "SECONDS", "SEGUNDOS" };
    private string[] firepower_title_texto = new string[] { "DAMAGE", "DAÑO" };



    private int upg_lenght;

    public GameObject[] UPG_image_big;
    public GameObject Panel_buy;

    /// <summary>
    /// The upgrade whose panel is open. Yes_BUY_UPG, upg_glow_off and close_buy_panel act on it
    /// after buy_UPG returns.
    /// </summary>
    private int upgrade_pulsado;

    /// <summary>
    /// PlayerPrefs key holding the selected upgrade's level.
    /// </summary>
    private string upg_upgrade_level;

    /// <summary>
    /// Indexed by upgrade number 0–13; entries 11 and 12 are fillers.
    /// </summary>
    private string[] UPG_LIST_eng = new string[]
        {
            "MAGAZINE CAPACITY",
            "MAGAZINE CAPACITY",
            "AMMO POUCH CAPACITY",
            "AMMO BAG CAPACITY",
            "AMMO BOX CAPACITY",
            "FIRE POWER",
            "FIRE POWER",
            "FIRE POWER",
            "RELOAD SPEED",
            "RELOAD SPEED",
            "RELOAD SPEED",
            "UNUSED",
            "UNUSED",
             "DEFLAGRATION RANGE"
        };

    private string[] UPG_WEAPON_LIST_eng = new string[]
        {
            "SEMI-AUTOMATIC RIFLE",
            "AUTOMATIC RIFLEE",
            "SHOTGUN",
            "SEMI-AUTOMATIC RIFLE",
            "AUTOMATIC RIFLE",
            "SHOTGUN",
            "SEMI-AUTOMATIC RIFLE",
            "AUTOMATIC RIFLE",
            "SHOTGUN",
            "SEMI-AUTOMATIC RIFLE",
            "AUTOMATIC RIFLE",
            "UNUSED",
            "UNUSED",
            "EXPLOSIVE BARREL"
        };

    private string[] UPG_LIST_esp = new string[]
        {
            "CAPACIDAD DEL CARGADOR",
            "CAPACIDAD DEL CARGADOR",
            "CANTIDAD DE MUNICIÓN",
            "CANTIDAD DE MUNICIÓN",
            "CANTIDAD DE MUNICIÓN",
            "POTENCIA DE FUEGO",
            "POTENCIA DE FUEGO",
            "POTENCIA DE FUEGO",
            "VELOCIDAD DE RECARGA",
            "VELOCIDAD DE RECARGA",
            "VELOCIDAD DE RECARGA",
            "UNUSED",
            "UNUSED",
            "RADIO DE ACCIÓN"
        };

    private string[] UPG_WEAPON_LIST_esp = new string[]
        {
            "RIFLE SEMIAUTOMÁTICO",
            "RIFLE AUTOMÁTICO",
            "ESCOPETA",
            "RIFLE SEMIAUTOMÁTICO",
            "RIFLE AUTOMÁTICO",
            "ESCOPETA",
            "RIFLE SEMIAUTOMÁTICO",
            "RIFLE AUTOMÁTICO",
            "ESCOPETA",
            "RIFLE SEMIAUTOMÁTICO",
            "RIFLE AUTOMÁTICO",
            "UNUSED",
            "UNUSED",
            "BARRIL EXPLOSIVO"
        };

    /// <summary>
    /// Each stat table has four entries, one per level 0–3, which are copied into the four
    /// Box_text_upgrade_n boxes.
    /// </summary>
    private string[] firepower_texto = new string[]
    {
            "x1",
            "x2",
            "x3",
            "x4"

    };

    private string[] spas_ammo = new string[]
    {
            "50",
            "70",
            "100",
            "200"

    };
    private string[] spas_reload = new string[]
    {
            "2",
            "1.2",
            "0.8",
            "AUTO"

    };
    private string[] m1_ammo = new string[]
    {
            "400",
            "600",
            "1000",
            "1200"

    };

    private string[] m1_reload = new string[]
    {
            "0.8",
            "0.6",
            "0.4",
            "0.2"

    };
    private string[] m1_mag = new string[]
    {
            "20",
            "26",
            "32",
            "40"

    };
    private string[] msbs_ammo = new string[]
    {
            "100",
            "150",
            "200",
            "300"

    };
    private string[] msbs_reload = new string[]
    {
            "1",
            "0.7",
            "0.5",
            "0.2"

    };
    private string[] msbs_mag = new string[]
{
            "5",
            "7",
            "9",
            "11"

    };
    private string[] barrel_meters = new string[]
{
            "5",
            "10",
            "15",
            "20"

    };

    /// <summary>
    /// Sets the fixed language labels once. Awake runs once per object, so a later LANGUAGE change
    /// is not picked up here.
    /// </summary>
    void Awake()
    {

        upg_lenght = UPG_LIST.Length;

        LANGUAGE = PlayerPrefs.GetInt("LANGUAGE");

        upg_but_text.text = mejora_texto[LANGUAGE].ToString();

        upg_cost_title_text.text = coste_title_texto[LANGUAGE].ToString();
        upg_upgrade_to_text.text = upgrade_to_texto[LANGUAGE].ToString();
        for (int i = 0; i < upg_lenght; i++)
        {
            todos_but_upg_text[i].text = mejora_texto[LANGUAGE].ToString();
        }

    }

    /// <summary>
    /// Maps an upgrade number to its level key and reads that level into upg_blinker (0 when
    /// unset). Numbers without a case, such as 11 or 12, keep the previous key and so read the last
    /// upgrade looked up.
    /// </summary>
    private void devuelve_string_pref_update_level(int upg_num)


    {
        if (upg_num == 0)
        {
            upg_upgrade_level = "W2U4";
        }

        if (upg_num == 1)
        {
            upg_upgrade_level = "W3U4";
        }

        if (upg_num == 2)
        {
            upg_upgrade_level = "W1U2";
        }

        if (upg_num == 3)
        {
            upg_upgrade_level = "W2U2";
        }

        if (upg_num == 4)
        {
            upg_upgrade_level = "W3U2";
        }

        if (upg_num == 5)
        {
            upg_upgrade_level = "W1U1";
        }

        if (upg_num == 6)
        {
            upg_upgrade_level = "W2U1";
        }

        if (upg_num == 7)
        {
            upg_upgrade_level = "W3U1";
        }

        if (upg_num == 8)
        {
            upg_upgrade_level = "W1U3";
        }

        if (upg_num == 9)
        {
            upg_upgrade_level = "W2U3";
        }

        if (upg_num == 10)
        {
            upg_upgrade_level = "W3U3";
        }

        if (upg_num == 13)
        {
            upg_upgrade_level = "UPG_13_EXPLO";
        }

        upg_blinker = PlayerPrefs.GetInt(upg_upgrade_level);
        Debug.Log("UPG BLINKER (" + upg_upgrade_level + " = " + upg_blinker);
    }

    /// <summary>
    /// Current level of the selected upgrade. It serves as the slot index 0–2 of the blinking
    /// marker; 3 or more means all levels are done.
    /// </summary>
    int upg_blinker;
    bool blink_toggle;

    bool buy_blink;

    float blink_upg_counter;

    /// <summary>
    /// Seconds per blink phase: 0.5 after OnEnable and 0.1 after a purchase.
    /// </summary>
    float blink_speed;


    private void Update()
    {
        // Toggles the marker of slot upg_blinker every blink_speed seconds: it shows when the
        // toggle is true and hides when false. At 0.5 s, the marker is on for 0.5 s, then off for
        // 0.5 s.
        if(buy_blink)
        {
            
            blink_upg_counter+=Time.deltaTime;
            if (blink_toggle && blink_upg_counter > blink_speed)
            {
                blink_upg_counter = 0;
                blink_toggle = false;
                
                box_level_white[upg_blinker].SetActive(true);
                arrow_white[upg_blinker].SetActive(true);
                trilev_glow[upg_blinker].SetActive(true);

                upg_what_upgrades_text.gameObject.SetActive(true);
            }
            if (!blink_toggle && blink_upg_counter > blink_speed)
            {
                blink_upg_counter = 0;
                blink_toggle = true;
                box_level_white[upg_blinker].SetActive(false);
                arrow_white[upg_blinker].SetActive(false);
                trilev_glow[upg_blinker].SetActive(false);

                upg_what_upgrades_text.gameObject.SetActive(false);
            }
        }

        
    }

    /// <summary>
    /// Called with the pressed upgrade number. Every array indexed by it must reach that index.
    /// </summary>
    public void buy_UPG(int upg_pulsado)
    {
        mainmenu.SendMessage("Play_old_click");

       

        
       
        

        devuelve_string_pref_update_level(upg_pulsado);
       

        // is_UPG_upgradeable can only set this flag to true, so it is cleared first.
        is_upgradeable = false;

        is_UPG_upgradeable(upg_pulsado);

        // Clears all three slots, then lights the first upg_blinker slots as completed levels.
        // With upg_blinker at 1, slot 0 is lit and slot 1 blinks.
        for (int i = 0; i < 3; i ++)
        {
            box_level_white[i].SetActive(false);
            arrow_white[i].SetActive(false);
            trilev_glow[i].SetActive(false);
            box_level_med[i].SetActive(false);
            trilev_on[i].SetActive(false);
        }
        for (int i=0;i<upg_blinker;i++)
        {
            arrow_white[i].SetActive(true);
            box_level_med[i].SetActive(true);
            trilev_on[i].SetActive(true);
        }
        buy_blink = true;
        // With all three levels done there is no next slot to blink, so the last white box stays
        // on.
        if(upg_blinker > 2)
        {
            buy_blink = false;
            box_level_white[2].SetActive(true);
        }
        // The button shows only while levels remain; the cost check below can still make it
        // unclickable.
        if(is_upgradeable)
        {
            Debug.Log("upg blinker SI UPGRADEABLE " + upg_blinker);
            button_upgrade.gameObject.SetActive(true);
            button_upgrade.interactable = true;
        }
        else
        {
            Debug.Log("upg blinker NO UPGRADEABLE " + upg_blinker);

            upg_what_upgrades_text.gameObject.SetActive(true);
                button_upgrade.interactable = false;
                button_upgrade.gameObject.SetActive(false);
        }
       


        upg_cost_money_text.text = UPG_coste_MONEY[upg_pulsado].ToString();
        upg_cost_gold_text.text = UPG_coste_GOLD[upg_pulsado].ToString();

        upg_cost_money_text.color = Color.white;
        upg_cost_gold_text.color = Color.white;

        int my_money = PlayerPrefs.GetInt("player_money");
        int my_gold = PlayerPrefs.GetInt("player_gold");

        if (UPG_coste_MONEY [upg_pulsado] > my_money)
        {
            upg_cost_money_text.color = red_no_resources;
        }

        if (UPG_coste_GOLD[upg_pulsado] > my_gold)
        {
            upg_cost_gold_text.color = red_no_resources;
        }

        
            // A shortfall in either currency leaves the button visible but not clickable.
            // Yes_BUY_UPG does not check balances itself.
            if ((UPG_coste_MONEY[upg_pulsado] > my_money) || (UPG_coste_GOLD[upg_pulsado] > my_gold))
        {
            button_upgrade.interactable = false;
        }



        // Titles are set only when LANGUAGE is 0 or 1.
        if (LANGUAGE == 0)
        {
            upg_title1_text.text = UPG_WEAPON_LIST_eng[upg_pulsado].ToString();
            upg_title2_text.text = UPG_LIST_eng[upg_pulsado].ToString();
        }

        if (LANGUAGE == 1)
        {
            upg_title1_text.text = UPG_WEAPON_LIST_esp[upg_pulsado].ToString();
            upg_title2_text.text = UPG_LIST_esp[upg_pulsado].ToString();
        }

        for (int i = 0; i < 3; i++)
        {
            ico_type[i].SetActive(false);
            weapon_type[i].SetActive(false);
        }
        // The blocks below fill the value row for the chosen upgrade. Upgrades 0 and 1 show
        // magazine sizes and turn on no ico_type icon.
        if ((upg_pulsado == 0))
        {
            upg_what_upgrades_text.text = what_to_balas_texto[LANGUAGE].ToString();
            for (int i = 0; i < 4; i++)
            {
                Box_text_upgrade_n[i].text = msbs_mag[i].ToString();
            }
        }

        if ((upg_pulsado == 1))
        {
            upg_what_upgrades_text.text = what_to_balas_texto[LANGUAGE].ToString();
            for (int i = 0; i < 4; i++)
            {
                Box_text_upgrade_n[i].text = m1_mag[i].ToString();
            }
        }

        if ((upg_pulsado == 2) || (upg_pulsado == 3) || (upg_pulsado == 4))
        {
            ico_type[0].SetActive(true);
            upg_what_upgrades_text.text = what_to_balas_texto[LANGUAGE].ToString();
            for (int i = 0; i < 4; i++)
            {
                // Inside this block only 2, 3 and 4 can match, choosing spas_ammo, msbs_ammo and
                // m1_ammo respectively.
                if ((upg_pulsado == 2) || (upg_pulsado == 5) || (upg_pulsado == 8))
                {
                    Box_text_upgrade_n[i].text = spas_ammo[i].ToString();
                }
                if ((upg_pulsado == 0) || (upg_pulsado == 3) || (upg_pulsado == 6) || (upg_pulsado == 9))
                {
                    Box_text_upgrade_n[i].text = msbs_ammo[i].ToString();
                }
                if ((upg_pulsado == 1) || (upg_pulsado == 4) || (upg_pulsado == 7) || (upg_pulsado == 10))
                {
                    Box_text_upgrade_n[i].text = m1_ammo[i].ToString();
                }
            }
        }

        if ((upg_pulsado == 5) || (upg_pulsado == 6) || (upg_pulsado == 7))
        {
            ico_type[1].SetActive(true);
            for (int i = 0; i < 4; i++)
            {
                Box_text_upgrade_n[i].text = firepower_texto[i].ToString();
            }

            upg_what_upgrades_text.text = firepower_title_texto[LANGUAGE].ToString();
        }

        if ((upg_pulsado == 8) || (upg_pulsado == 9) || (upg_pulsado == 10))
        {
            ico_type[2].SetActive(true);
            for (int i = 0; i < 4; i++)
            {
                // Likewise only 8, 9 and 10 can match here, choosing spas_reload, msbs_reload and
                // m1_reload.
                if ((upg_pulsado == 2) || (upg_pulsado == 5) || (upg_pulsado == 8))
                {
                    Box_text_upgrade_n[i].text = spas_reload[i].ToString();
                }
                if ((upg_pulsado == 0) || (upg_pulsado == 3) || (upg_pulsado == 6) || (upg_pulsado == 9))
                {
                    Box_text_upgrade_n[i].text = msbs_reload[i].ToString();
                }
                if ((upg_pulsado == 1) || (upg_pulsado == 4) || (upg_pulsado == 7) || (upg_pulsado == 10))
                {
                    Box_text_upgrade_n[i].text = m1_reload[i].ToString();
                }
            }

            upg_what_upgrades_text.text = seconds_texto[LANGUAGE].ToString();
        }

        // Picks the weapon icon by group. Upgrade 13 matches none, so it shows no weapon icon.
        if ((upg_pulsado == 2) || (upg_pulsado == 5) || (upg_pulsado == 8))
        {
            weapon_type[0].SetActive(true);
        }

        if ((upg_pulsado == 0) || (upg_pulsado == 3) || (upg_pulsado == 6) || (upg_pulsado == 9))
        {
            weapon_type[1].SetActive(true);
        }

        if ((upg_pulsado == 1) || (upg_pulsado == 4) || (upg_pulsado == 7) || (upg_pulsado == 10))
        {
            weapon_type[2].SetActive(true);
        }

        // Upgrade 13 hides black_triangle and shows the barrel_meters row; every other number
        // shows the triangle.
        if(upg_pulsado == 13)
        {
            black_triangle.SetActive(false);
            upg_what_upgrades_text.text = barrel_texto[LANGUAGE].ToString();
            for (int i = 0; i < 4; i++)
            {
                Box_text_upgrade_n[i].text = barrel_meters[i].ToString();
            }
           
        }
        else
        {
            black_triangle.SetActive(true);
        }
       

        upgrade_pulsado = upg_pulsado;
        Debug.Log("Upgrade BUY pulsado");
        Debug.Log(upgrade_pulsado);

        // UPG_image_big needs an entry at the selected number (up to 13), while the hiding loop
        // covers only upg_lenght entries.
        Disable_all_buy_images();
        UPG_image_big[upg_pulsado].SetActive(true);

        Panel_buy.SetActive(true);

        // Home navigation stays blocked while the panel is open; close_panel_buy re-enables it.
        home_nav.interactable = false;
    }

    /// <summary>
    /// Invoked 1.2 s after close_buy_panel to hide the glow that method showed.
    /// </summary>
    void upg_glow_off()
    {
        upg_glow[upgrade_pulsado].SetBool("upg_glow", true);
        upg_glow[upgrade_pulsado].gameObject.SetActive(false);
    }

    /// <summary>
    /// Invoked 0.51 s after the money update; clearing buy_blink here ends the fast purchase blink.
    /// </summary>
    void gold_less()
    {
        buy_blink = false;
        mainmenu.SendMessage("gold_less");
    }

    /// <summary>
    /// Invoked 1.5 s after a purchase. Calling OnEnable directly reruns the full refresh: it resets
    /// blink_speed to 0.5, restarts the blink and re-enables the close button.
    /// </summary>
    void close_buy_panel()
    {
        mainmenu.SendMessage("Play_appear");
        upg_glow[upgrade_pulsado].gameObject.SetActive(true);
        upg_glow[upgrade_pulsado].SetBool("upg_glow",true);
        Invoke("upg_glow_off", 1.2f);
        
        close_panel_buy();
        OnEnable();
    }

    public void Yes_BUY_UPG()
    {

        // bonus_upg_1st reads 0 until the first purchase, so these flags are set only once.
        if(PlayerPrefs.GetInt("bonus_upg_1st") == 0)
        {
            PlayerPrefs.SetInt("BONUS2", 1);
            PlayerPrefs.SetInt("bonus_upg_1st", 1);
            PlayerPrefs.SetInt("warning_daily", 1);

        }

        // The close button comes back only through OnEnable after the 1.5 s delay. The upgrade
        // button comes back only when buy_UPG opens a panel again.
        button_upgrade.interactable = false;
        button_close.interactable = false;

        int current_money = PlayerPrefs.GetInt("player_money");
        // Each balance drops by the selected upgrade's cost; for example, 500 money minus a cost
        // of 200 leaves 300.
        PlayerPrefs.SetInt("player_money", current_money - UPG_coste_MONEY[upgrade_pulsado]);

        int current_gold = PlayerPrefs.GetInt("player_gold");
        PlayerPrefs.SetInt("player_gold", current_gold - UPG_coste_GOLD[upgrade_pulsado]);

        mainmenu.SendMessage("money_less");
        
        Invoke("gold_less", 0.51f);

        mainmenu.SendMessage("Play_pickup");

        blink_speed = 0.1f;

        // Shows the slot being bought right away. blink_speed is now 0.1, so Update flashes it
        // quickly until gold_less stops the blink.
        box_level_white[upg_blinker].SetActive(true);
        arrow_white[upg_blinker].SetActive(true);
        trilev_glow[upg_blinker].SetActive(true);

        upg_what_upgrades_text.gameObject.SetActive(true);

        Debug.Log("Upgrade YES BUY pulsado");
        Debug.Log(upgrade_pulsado);

        // upg_blinker is not re-read after this, so the marker stays on the slot just bought.
        Set_Playerprefs_UPG_upgraded(upgrade_pulsado);

        

        UPG_arrow_anim[upgrade_pulsado].SetBool("upg_arrow_anim",false);
        UPG_arrow_anim[upgrade_pulsado].gameObject.SetActive(false);

        Invoke("close_buy_panel", 1.5f);


    }

    /// <summary>
    /// OnEnable also calls this, so the screen always opens with the purchase panel hidden.
    /// </summary>
    public void close_panel_buy()
    {
        Panel_buy.SetActive(false);

        home_nav.interactable = true;
    }

    void Disable_all_buy_images ()
    {
        for (int i = 0 ; i < upg_lenght ; i ++)
        {
            UPG_image_big[i].gameObject.SetActive(false);
        }
    }

    /// <summary>
    /// Runs when the object is enabled, and again from close_buy_panel after each purchase.
    /// </summary>
    void OnEnable ()
     {
        blink_speed = 0.5f;

        upgrades_nav.interactable = false;
        button_close.interactable = true;

        // Restarts the blink using the last upg_blinker, which is 0 before any panel has been
        // opened.
        buy_blink = true;

          Disable_all_buy_images();
          close_panel_buy();
          for (int i = 0 ; i < upg_lenght ; i++)
          {
            if (UPG_LIST[i].activeSelf)
            {
                UPG_LIST[i].SendMessage("set_trilevel", i);
            }

                // Saved state (0–3) and completed levels for entry i; both read 0 when unset.
                int localPlayerTxtState = PlayerPrefs.GetInt("UPG" + i + "state");
                int localPlayerUpgradesOn = PlayerPrefs.GetInt("upgn" + i);

            upgn_text[i].transform.parent.gameObject.SetActive(false);

            // Shows the levels left as 3 minus the done count; for example, 1 done shows 2.
            upgn_text[i].text = (3 - localPlayerUpgradesOn).ToString();

            bool upgraded = false;

            // Any levels left mark the entry upgradeable, overwriting its saved state with 1.
            if ((3 - localPlayerUpgradesOn) > 0)
            {
                upgraded = true;
            }
            else
            {
                upgraded = false;
            }
            // All three levels done saves state 3.
            if (localPlayerUpgradesOn == 3)
            {
                upgraded = false;
                PlayerPrefs.SetInt("UPG" + i + "state", 3);
                localPlayerTxtState = 3;
            }

            if ((3 - localPlayerUpgradesOn) >= 1)
            {
                upgn_text[i].transform.parent.gameObject.SetActive(true);
            }
            else
            {
                upgn_text[i].transform.parent.gameObject.SetActive(false);
            }

            // The checks run in order, so an entry saved as 0 with levels left gets type_locked
            // and then type_upgradeable in one pass. Once the upgradeable branch sets the state to
            // 1, the state 2 and 3 branches fire only for entries with no levels left.
            if (localPlayerTxtState == 0)
            {
                if(UPG_LIST[i].activeSelf)
                {
                    UPG_LIST[i].SendMessage("type_locked", i);
                }
              
            }
            if (upgraded)
            {
                localPlayerTxtState = 1;
                PlayerPrefs.SetInt("UPG" + i + "state", 1);
                if (UPG_LIST[i].activeSelf)
                {
                    UPG_LIST[i].SendMessage("type_upgradeable", i);
                }
              
            }
            if (localPlayerTxtState == 2)
            {
                if (UPG_LIST[i].activeSelf)
                {
                    UPG_LIST[i].SendMessage("type_waiting", i);
                }
                   
            }
            if (localPlayerTxtState == 3)
            {
                if (UPG_LIST[i].activeSelf)
                {
                    UPG_LIST[i].SendMessage("type_on", i);
                }
                    
            }
        }

    }

    /// <summary>
    /// Records one purchase. It raises the upgn count read by OnEnable and is_UPG_upgradeable, and
    /// the level key read by devuelve_string_pref_update_level. Numbers 11 and 12 raise only the
    /// upgn count.
    /// </summary>
    private void Set_Playerprefs_UPG_upgraded(int upg_num)

    {
        int local_upgrades_done = PlayerPrefs.GetInt("upgn" + upg_num);

        local_upgrades_done = local_upgrades_done + 1;

        PlayerPrefs.SetInt("upgn" + upg_num, local_upgrades_done);
    
    if(upg_num == 0)
        {
            PlayerPrefs.SetInt("W2U4", PlayerPrefs.GetInt("W2U4") + 1);
        }

    if(upg_num == 1)
        {
            PlayerPrefs.SetInt("W3U4", PlayerPrefs.GetInt("W3U4") + 1);
        }

        if (upg_num == 2)
        {
            PlayerPrefs.SetInt("W1U2", PlayerPrefs.GetInt("W1U2") + 1);
        }

        if (upg_num == 3)
        {
            PlayerPrefs.SetInt("W2U2", PlayerPrefs.GetInt("W2U2") + 1);
        }

        if (upg_num == 4)
        {
            PlayerPrefs.SetInt("W3U2", PlayerPrefs.GetInt("W3U2") + 1);
        }

        if (upg_num == 5)
        {
            PlayerPrefs.SetInt("W1U1", PlayerPrefs.GetInt("W1U1") + 1);
        }

        if (upg_num == 6)
        {
            PlayerPrefs.SetInt("W2U1", PlayerPrefs.GetInt("W2U1") + 1);
        }

        if (upg_num == 7)
        {
            PlayerPrefs.SetInt("W3U1", PlayerPrefs.GetInt("W3U1") + 1);
        }

        if (upg_num == 8)
        {
            PlayerPrefs.SetInt("W1U3", PlayerPrefs.GetInt("W1U3") + 1);
        }

        if (upg_num == 9)
        {
            PlayerPrefs.SetInt("W2U3", PlayerPrefs.GetInt("W2U3") + 1);
        }

        if (upg_num == 10)
        {
            PlayerPrefs.SetInt("W3U3", PlayerPrefs.GetInt("W3U3") + 1);
        }

        if (upg_num == 13)
        {
            PlayerPrefs.SetInt("UPG_13_EXPLO", PlayerPrefs.GetInt("UPG_13_EXPLO") + 1);
        }
    }

    bool is_upgradeable;

    /// <summary>
    /// Sets the flag to true while fewer than three levels are done; it never sets it back to
    /// false.
    /// </summary>
    private void is_UPG_upgradeable (int upg_num)
    {
        int local_upgrades_done = PlayerPrefs.GetInt("upgn" + upg_num);

        if(local_upgrades_done<3)
        {
            is_upgradeable = true;
        }

        Debug.Log( "NUM of upgrades availables 3 menos " + local_upgrades_done);
    }



}
