/*
 * Runs one of two reward crates (left or right) on a panel and stores its progress in PlayerPrefs.
 * OnEnable reads the crate's stored mode, hides every visual through Crates_Clear_All and shows
 * the matching button through setup_crates. Opening the crate, via OpenCrateHome → OpenCrateNow or
 * via ViewRewardedNow, calls crate_random_content. That method scans the pending entries listed in
 * PlayerPrefs, grants and consumes the first one it can, or falls back to money or gold. It then
 * shows that reward's models, colours and texts. The shared fields crate_type_content and content
 * carry the chosen reward from the selection step to the display step.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using System;

/// <summary>
/// GetComponent fetches an AudioSource in Start and an Animator in OnEnable, so both must sit on
/// this GameObject. Unity runs OnEnable before Start and before any button press, so the animator
/// and the cached array lengths exist by the time ResetCrates or an open runs.
/// </summary>
public class crates : MonoBehaviour {

    public GameObject Panel_Crates;
    public GameObject Panel_Both_Crates;
    /// <summary>
    /// Cached in OnEnable. Its glow_crates bool is raised whenever a crate is opened and lowered
    /// again by ResetCrates.
    /// </summary>
    private Animator PanelCratesAnimator;

    /// <summary>
    /// Activated when the crate grants a dino card. Crates_Clear_All leaves it untouched.
    /// </summary>
    public GameObject warning_dino_card;

    /// <summary>
    /// Tint per reward kind: a dino uses verde_dino everywhere, resources use amarillo_recurso, an
    /// upgrade uses gris_upgrade with blue_mancheta, and a weapon uses red_sniper with
    /// orange_mancheta and orange_sniper_glow on both big star glows.
    /// </summary>
    public Color verde_dino;
    public Color amarillo_recurso;

    public Color gris_upgrade;
    public Color red_sniper;
    public Color blanco_weapon;

    public Color orange_sniper_glow;
    public Color blue_mancheta;
    public Color orange_mancheta;

    /// <summary>
    /// Heading above the reward. It stays hidden until crate_random_content has picked a reward,
    /// then takes its text from the titular arrays or, for weapons, from WEAP_TYPE.
    /// </summary>
    public Text titular_upgrade_text;
    public Text new_nuevo_text;
    public Image new_nuevo;

    public Image glow_upgrade;

    /// <summary>
    /// Parent of the big weapon art, active only for weapon rewards. play_weapon checks it to
    /// decide whether to play the weapon sound.
    /// </summary>
    public GameObject weapon_big;
    public GameObject weapon_big_msbs;
    public GameObject weapon_big_m1;


    public Animator upg_arrow;

    public Image mancheta;

    /// <summary>
    /// Exactly one of these five big models (three scope models plus weapon_big_msbs and
    /// weapon_big_m1) is shown per weapon reward, chosen by content 0 to 4. Crates_Clear_All hides
    /// all five.
    /// </summary>
    public GameObject sniper_big_spas;
    public GameObject sniper_big_msbs;
    public GameObject sniper_big_m1;


    public Image glow_star_BIG;
    public Image glow_star_glow_BIG;

    [Header("Id 0-LEFT  Id 1-RIGHT")]
    public int crate_id;

    /// <summary>
    /// 0 shows the open button and "crate found" text, 1 shows the rewarded-ad button, 2 shows the
    /// bonused button. It is copied from the crate's stored PlayerPrefs value on each enable.
    /// </summary>
    int Crate_MODE;

    [Space(1f)]
    [Header("0-DINO 1-UPG 2-WEAPON 3-MONEY 4-GOLD")]
    int crate_type_content;

    /// <summary>
    /// Per-kind containers: index 0 dino, 1 upgrade, 2 weapon, 3 resource, so at least four entries
    /// are needed.
    /// </summary>
    public GameObject[] content_UNIDAD;
    public int[] UNIDAD_number;

    /// <summary>
    /// Array lengths cached in OnEnable so Crates_Clear_All can loop over every entry of each
    /// array.
    /// </summary>
    int cont_uni_lenght;
    int unidino_lenght;
    int uniupg_lenght;
    int uniweap_lenght;
    int uniresou_lenght;

    /// <summary>
    /// Each array is indexed by content for its reward kind. crates_weap needs at least five
    /// entries, because the weapon branch walks indices 0 to 4 without checking its length.
    /// </summary>
    public GameObject[] crates_dinos;
    public GameObject[] crates_upgs;
    public GameObject[] crates_weap;
    public GameObject[] crates_resou;

    public GameObject upg_black_triangle;
    /// <summary>
    /// Both arrays need three entries; Set_content_upg and Crates_Clear_All index them 0 to 2
    /// directly.
    /// </summary>
    public GameObject[] upg_ico_type;
    public GameObject[] upg_ico_weap;

    /// <summary>
    /// Indices 0 (dino), 1 (upgrade) and 3 (resources) are used; weapon headings come from
    /// WEAP_TYPE instead.
    /// </summary>
    string[] titular_upgrade_texto = new string[] { "DINO HUNT CARD",
                                                    "UPGRADE",
                                                    "NEW WEAPON",
                                                    "RESOURCES",
                                                    "SNIPER SCOPE"
                                                    };

    string[] titular_upgrade_texto_esp = new string[] { "CARTA DE CAZA",
                                                        "MEJORA",
                                                        "NUEVA ARMA",
                                                        "RECURSOS",
                                                        "MEJORA DE ARMA"
                                                        };

    string[] new_texto = new string[] { "NEW",
                                        "NUEVO"
                                       };

    /// <summary>
    /// Indexed by content for dino rewards. Its nine entries limit content to 0 to 8, and the same
    /// index selects crates_dinos and the DINO key written by Set_content_dino.
    /// </summary>
    string[] DINO_LIST = new string[] { "COMPSOGNATHUS",
                                                     "DILOPHOSAURUS",
                                                     "VELOCIRAPTOR",
                                                     "PTERODACTYL",
                                                     "TRICERATOPS",
                                                     "JURASSIC PIRANHA",
                                                     "SPINOSAURUS",
                                                     "STEGOSAURUS",
                                                     "T-REX"
                                                    };

    string[] DINO_TYPE = new string[] {"DINOSAUR",
                                        "DINOSAURIO"
                                                     };
    
    /// <summary>
    /// Runs parallel to UPG_WEAPON_LIST and to both Spanish lists, one entry per upgrade index 0 to
    /// 13. Index 5, for example, reads "INCREASES FIRE POWER" over "SHOTGUN", and Set_content_upg
    /// picks its icons with the same grouping.
    /// </summary>
    string[] UPG_LIST = new string[] { "INCREASE MAGAZINE CAPACITY",
                                       "INCREASE MAGAZINE CAPACITY",
                                       "INCREASES AVAILABLE AMMUNITION",    
                                       "INCREASES AVAILABLE AMMUNITION",
                                       "INCREASES AVAILABLE AMMUNITION",
                                       "INCREASES FIRE POWER",
                                       "INCREASES FIRE POWER",
                                       "INCREASES FIRE POWER",
                                       "INCREASES RELOAD SPEED",
                                       "INCREASES RELOAD SPEED",
                                       "INCREASES RELOAD SPEED",
                                       "AERIAL SUPPORT",
                                       "MEDICAL KIT",
                                       "INCREASES DEFLAGRATION RANGE"
                                       };


    string[] UPG_WEAPON_LIST = new string[] { "SEMI-AUTOMATIC RIFLE",
                                              "AUTOMATIC RIFLE",    
                                              "SHOTGUN",
                                              "SEMI-AUTOMATIC RIFLE",
                                              "AUTOMATIC RIFLE",
                                              "SHOTGUN",
                                              "SEMI-AUTOMATIC RIFLE",
                                              "AUTOMATIC RIFLE",
                                              "SHOTGUN",
                                              "SEMI-AUTOMATIC RIFLE",
                                              "AUTOMATIC RIFLE",
                                              "UPGRADE",
                                              "UPGRADE",
                                              "UPGRADE EXPLOSIVE BARREL"
                                            };

    string[] UPG_LIST_ESP = new string[] { "AUMENTA LA CAPACIDAD DEL CARGADOR",
                                           "AUMENTA LA CAPACIDAD DEL CARGADOR",
                                           "AUMENTA LA MUNICIÓN DISPONIBLE",
                                           "AUMENTA LA MUNICIÓN DISPONIBLE",
                                           "AUMENTA LA MUNICIÓN DISPONIBLE",
                                           "AUMENTA LA POTENCIA DE FUEGO",    
                                           "AUMENTA LA POTENCIA DE FUEGO",
                                           "AUMENTA LA POTENCIA DE FUEGO",
                                           "AUMENTA VELOCIDAD DE RECARGA",
                                           "AUMENTA VELOCIDAD DE RECARGA",
                                           "AUMENTA VELOCIDAD DE RECARGA",
                                           "SOPORTE AÉREO",
                                           "KIT MÉDICO",
                                           "AUMENTA EL ALCANCE DE LA DEFLAGRACIÓN"
                                           };

    string[] UPG_WEAPON_LIST_ESP = new string[] { "RIFLE SEMIAUTOMÁTICO",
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
                                                  "MEJORA",
                                                  "MEJORA",
                                                  "BARRIL EXPLOSIVO"
                                                  };

    /// <summary>
    /// Parallel to WEAP_LIST by content 0 to 4: even indices are scope upgrades and odd ones are
    /// new weapons, matching the big models switched on in the weapon branch.
    /// </summary>
    string[] WEAP_TYPE = new string[] { "WEAPON UPGRADE",
                                        "NEW WEAPON",
                                        "WEAPON UPGRADE",
                                        "NEW WEAPON",
                                        "WEAPON UPGRADE"
                                       };

    string[] WEAP_TYPE_ESP = new string[] { "MEJORA DE ARMA",
                                            "NUEVA ARMA",
                                            "MEJORA DE ARMA",
                                            "NUEVA ARMA",
                                            "MEJORA DE ARMA"
                                            };

    string[] WEAP_LIST = new string[] { "SNIPER SCOPE",
                                        "SEMI-AUTOMATIC RIFLE",
                                        "SNIPER SCOPE",
                                        "AUTOMATIC RIFLE",
                                        "SNIPER SCOPE"
                                       };

    string[] WEAP_LIST_ESP = new string[] { "MIRA TELESCÓPICA",
                                            "RIFLE SEMIAUTOMÁTICO",
                                            "MIRA TELESCÓPICA",
                                            "RIFLE AUTOMÁTICO",
                                            "MIRA TELESCÓPICA"
                                            };

    /// <summary>
    /// The two TYPE arrays are indexed by language. The LIST arrays are indexed by content: 0 is
    /// money and 1 is gold, matching the 2000 and 25 credited by yes_money_crate and
    /// yes_gold_crate.
    /// </summary>
    string[] RESOU_TYPE = new string[] {"EXTRA PAY",
                                        "PAGA EXTRA"
                                                     };

    string[] RESOU_TYPE2 = new string[] {"GOLD NUGGETS",
                                        "PEPITAS DE ORO"
                                                     };

    string[] RESOU_LIST = new string[] { "2000 MONEY",
                                         "25 GOLD"
                                                    };

    string[] RESOU_LIST_ESP = new string[] { "2000 DINERO",
                                             "25 ORO"
                                                    };

    /// <summary>
    /// These button and caption arrays are indexed by LANGUAGE in Start.
    /// </summary>
    string[] CRATE_FOUND = new string[] { "CRATE FOUND",
                                                "COFRE ENCONTRADO"
                                               };

    string[] CRATE_BONUSED = new string[] { "CRATE RECEIVED",
        "COFRE RECIBIDO"
                                           };

    string[] OPEN_CRATE = new string[] { "OPEN CRATE",
                                                 "ABRIR COFRE"
                                               };

    string[] VIEW_CRATE_AD = new string[] { "VIEW A REWARDED AD TO OPEN THIS CRATE",
                                                   "ABRE ESTE COFRE VIENDO UN ANUNCIO BONIFICADO"
                                                 };

    string[] CRATE_AD_VIEW = new string[] {  "VIEW",
                                             "VER"
                                                  };

    /// <summary>
    /// Plays clip 0. clip_crates needs at least two clips, because play_weapon uses index 1.
    /// </summary>
    public void play_open()
    {
        audio_crates.clip = clip_crates[0];
        audio_crates.Play();
    }


    /// <summary>
    /// Plays the weapon sound only while weapon_big is active, which happens only after a weapon
    /// reward (type 3) has been displayed.
    /// </summary>
    public void play_weapon()
    {
        if (weapon_big.activeSelf)
        {
            audio_crates.clip = clip_crates[1];
            audio_crates.Play();
        }
    }


    /// <summary>
    /// A missing LANGUAGE key reads as 0, so English is the default. Every localized array has only
    /// two entries, so the stored value must be 0 or 1 for these lookups to succeed.
    /// </summary>
    void Start()
    {
        audio_crates = GetComponent<AudioSource>();

        LANGUAGE = PlayerPrefs.GetInt("LANGUAGE");
        new_nuevo_text.text = "" + new_texto[LANGUAGE];
        View_Bonused_Text.text = "" + CRATE_BONUSED[LANGUAGE];
        View_Rewarded_Text.text = "" + VIEW_CRATE_AD[LANGUAGE];
        Open_Crate_Text.text = "" + CRATE_FOUND[LANGUAGE];
        View_Rewarded_but_Text.text = "" + CRATE_AD_VIEW[LANGUAGE];
        Open_Crate_but_Text.text = "" + OPEN_CRATE[LANGUAGE];
        // The bonused button reuses the same "open crate" label as the plain open button.
        Open_Bonused_but_Text.text = "" + OPEN_CRATE[LANGUAGE];
    }

    /// <summary>
    /// Only switches things on and relies on Crates_Clear_All having hidden every button first. A
    /// mode outside 0 to 2 leaves the crate with no button.
    /// </summary>
    void setup_crates()
    {
        if (Crate_MODE == 0)
        {
            But_OpenCrate.gameObject.SetActive(true);
            Open_Crate_Text.gameObject.SetActive(true);
        }

        if (Crate_MODE == 1)
        {
            But_ViewRewarded.gameObject.SetActive(true);
            View_Rewarded_Text.gameObject.SetActive(true);
        }

        if (Crate_MODE == 2)
        {
            But_ViewBonused.gameObject.SetActive(true);
            View_Bonused_Text.gameObject.SetActive(true);
        }
    }

    /// <summary>
    /// Must run after OnEnable has cached PanelCratesAnimator and the array lengths. It clears the
    /// glow and visuals and then restores the button for the current mode.
    /// </summary>
    public void ResetCrates()
    {
        PanelCratesAnimator.SetBool("glow_crates", false);
        Crates_Clear_All();
        setup_crates();
    }

    /// <summary>
    /// Resets already_opened so the crate can be opened once per enable.
    /// </summary>
    void OnEnable()
    {
        already_opened = false;

        int left_crate = PlayerPrefs.GetInt("crate_left");
        int right_crate = PlayerPrefs.GetInt("crate_right");

        // Both branches end with the stored value as the mode. Example: crate_left absent reads 0,
        // so the left crate shows the open button; after it is opened the key holds 1, so the next
        // enable shows the ad button.
        if (crate_id == 0)
        {
            if (left_crate == 1)
            {
                Crate_MODE = 1;
            }
            else
            {
                Crate_MODE = left_crate;
            }
        }


        if (crate_id == 1)
        {
            if (right_crate == 1)
            {
                Crate_MODE = 1;
            }
            else
            {
                Crate_MODE = right_crate;
            }
        }

        // The lengths must be cached before Crates_Clear_All, which loops up to them.
        cont_uni_lenght = content_UNIDAD.Length;
        unidino_lenght = crates_dinos.Length;
        uniupg_lenght = crates_upgs.Length;
        uniweap_lenght = crates_weap.Length;
        uniresou_lenght = crates_resou.Length;
        
        PanelCratesAnimator = GetComponent<Animator>();

        // Both glow objects are switched back on at every enable; nothing else in this class turns
        // them off.
        glow_under.SetActive(true);
        glow_over.SetActive(true);
        Crates_Clear_All();
        setup_crates();
    }

    /// <summary>
    /// Opens only in mode 0 or 2 and only if this enable has not already opened the crate, so a
    /// second press or a mode-1 crate does nothing. A crate_id other than 0 or 1 never opens.
    /// </summary>
    public void OpenCrateHome()
    {

        if (crate_id == 0)
        {
            if (Crate_MODE == 0 || Crate_MODE == 2)
            {
                if (!already_opened)
                {
                    OpenCrateNow();
                }
            }
        }

        if (crate_id == 1)
        {
            if (Crate_MODE == 0 || Crate_MODE == 2)
            {
                if (!already_opened)
                {
                    OpenCrateNow();
                }
            }
        }
    }


    /// <summary>
    /// Marks the crate opened, picks and shows the reward, hides all three buttons and captions,
    /// and stores 1 for this crate so it comes back in ad mode.
    /// </summary>
    void OpenCrateNow()
    {
        // Set before the reward is chosen, so a repeated call through OpenCrateHome cannot grant a
        // second reward.
        already_opened = true;

        crate_random_content();

        PanelCratesAnimator.SetBool("glow_crates", true);
        But_OpenCrate.gameObject.SetActive(false);
        Open_Crate_Text.gameObject.SetActive(false);

        But_ViewBonused.gameObject.SetActive(false);
        But_ViewRewarded.gameObject.SetActive(false);

        View_Rewarded_Text.gameObject.SetActive(false);
        View_Bonused_Text.gameObject.SetActive(false);

        if (crate_id == 0)
        {
            PlayerPrefs.SetInt("crate_left", 1);
        }


        if (crate_id == 1)
        {
            PlayerPrefs.SetInt("crate_right", 1);
        }
    }


    /// <summary>
    /// Called by name through Invoke from the upgrade branch to restart the arrow animation.
    /// </summary>
    void upg_arrow_anim()
    {
        upg_arrow.SetBool("upg_arrow_anim", true);
    }

    void upg_arrow_off()
    {
        upg_arrow.SetBool("upg_arrow_anim", false);
    }

    /// <summary>
    /// Refreshes the five shop labels from keys "shop0n" to "shop4n", with missing keys shown as 0.
    /// shopitems needs at least five entries.
    /// </summary>
    void textos_shop_items()
    {
        for (int i = 0; i < 5; i++)
        {
            shopitems[i].text = PlayerPrefs.GetInt("shop" + i.ToString() + "n").ToString();
        }
    }


    /// <summary>
    /// Walks the pending entries stored under index i (name, type, order and availability flag),
    /// grants at most one main reward, and may also advance one scope entry's shop state. It then
    /// falls back to a random resource when nothing was granted or no entries remain, and finally
    /// shows the chosen reward.
    /// </summary>
    void crate_random_content()
    {
        textos_shop_items();

        // total_full_crates_quedan starts at the entry count and loses one for each entry whose
        // flag already reads 0. Flags cleared during this pass for an index not yet reached are
        // seen as 0 when the loop gets there, so those entries are subtracted as well.
        int upg_list_lenght = PlayerPrefs.GetInt("upg_list_lenght");
        total_full_crates_quedan = upg_list_lenght;
        bool same_snipers = false;

        bool no_reward = false;



        // Read once here and again as a fresh PlayerPrefs read inside the loop. It decides whether
        // scope entries are advanced deterministically (0) or by a random roll (1).
        int comprador = PlayerPrefs.GetInt("comprador");

        for (int i = 0; i < upg_list_lenght; i++)
        {

            int upg_item_name = PlayerPrefs.GetInt("name_a_int" + i.ToString());
            int crate_content_yes_no = PlayerPrefs.GetInt("crate_content_yes_no" + i.ToString());



            if (crate_content_yes_no == 0)
            {
                total_full_crates_quedan--;
            }

            // Only available entries are inspected, and only until a main reward is granted. Until
            // then each inspected entry overwrites crate_type_content and content, so the fields
            // end up holding the granted entry or the last one inspected.
            if (!no_reward && (crate_content_yes_no != 0))
            {
                crate_type_content = PlayerPrefs.GetInt("upg_list_type" + i.ToString());
                content = PlayerPrefs.GetInt("upg_item_order" + i.ToString());

                if (!no_reward)
                {
                    // Upgrade: decrements the count stored under "upgn" plus (name − 200), then
                    // consumes the entry. Example: name 205 decrements the "upgn5" key.
                    if (crate_type_content == 2)
                    {
                        int shopnome2 = PlayerPrefs.GetInt("upgn" + (upg_item_name - 200).ToString());
                        PlayerPrefs.SetInt("upgn" + (upg_item_name - 200).ToString(), (shopnome2 - 1));
                        PlayerPrefs.SetInt("crate_content_yes_no" + i.ToString(), 0);
                        no_reward = true;
                    }



                    // Dino cards and stored resources are granted as they are. Only the flag is
                    // cleared here; the dino key and the money or gold credit are written later by
                    // the display branch.
                    if (crate_type_content == 1 || crate_type_content == 4)
                    {
                        no_reward = true;
                        PlayerPrefs.SetInt("crate_content_yes_no" + i.ToString(), 0);
                    }





                    // Weapon: the shop slot is name − 100, so names 100 to 104 map to "shop0n" to
                    // "shop4n". A slot already at state 4 is not granted and the loop moves on.
                    if (crate_type_content == 3)
                    {
                        int shopnome = PlayerPrefs.GetInt("shop" + (upg_item_name - 100).ToString() + "n");

                        if (shopnome != 4)
                        {

                            PlayerPrefs.SetInt("warning_weapons", 1);

                            if (upg_item_name == 100)
                            {
                                PlayerPrefs.SetInt("SNIPER_01", 1);
                                PlayerPrefs.SetInt("sniper_01_first", 1);

                            }

                            if (upg_item_name == 101)
                            {
                                PlayerPrefs.SetInt("WEAPON_02", 1);

                            }

                            if (upg_item_name == 102)
                            {
                                PlayerPrefs.SetInt("SNIPER_02", 1);
                                PlayerPrefs.SetInt("sniper_02_first", 1);

                            }

                            // Name 103 also grants a one-time daily bonus, guarded by bonus_m1_1st
                            // so it fires only the first time.
                            if (upg_item_name == 103)
                            {
                                PlayerPrefs.SetInt("WEAPON_03", 1);

                                if (PlayerPrefs.GetInt("bonus_m1_1st") == 0)
                                {
                                    PlayerPrefs.SetInt("BONUS6", 1);
                                    PlayerPrefs.SetInt("bonus_m1_1st", 1);
                                    PlayerPrefs.SetInt("warning_daily", 1);
                                }

                            }

                            if (upg_item_name == 104)
                            {
                                PlayerPrefs.SetInt("SNIPER_03", 1);
                                PlayerPrefs.SetInt("sniper_03_first", 1);

                            }

                            // State 5 marks the slot as obtained from a crate. The labels are
                            // refreshed at once so the shop text matches.
                            PlayerPrefs.SetInt("shop" + (upg_item_name - 100).ToString() + "n", 5);
                            textos_shop_items();

                            no_reward = true;

                            PlayerPrefs.SetInt("crate_content_yes_no" + i.ToString(), 0);
                        }
                    }


                    // Scope entry: its slot is name − 400 and the slot before it is name − 401. If
                    // that previous slot is not at state 3 and this slot is at state 1, the slot
                    // moves to state 2. Example: name 402 checks "shop1n" and advances "shop2n".
                    // same_snipers allows at most one such step per call.
                    if (PlayerPrefs.GetInt("comprador") == 0)
                    {
                        if (crate_type_content == 6)
                        {
                            int shopnome = PlayerPrefs.GetInt("shop" + (upg_item_name - 400).ToString() + "n");
                            int previous_sniper_done = PlayerPrefs.GetInt("shop" + (upg_item_name - 401).ToString() + "n");

                            if (previous_sniper_done != 3 && !same_snipers)
                            {
                                if (shopnome == 1)
                                {
                                    PlayerPrefs.SetInt("shop" + (upg_item_name - 400).ToString() + "n", 2);

                                    textos_shop_items();
                                    same_snipers = true;

                                    PlayerPrefs.SetInt("crate_content_yes_no" + i.ToString(), 0);
                                }
                            }

                        }
                    }


                    // Runs for each inspected entry, even the one that has just been granted, as
                    // long as no scope has advanced yet this call.
                    if (!same_snipers && comprador == 1)
                    {
                        // Range with ints excludes the maximum, giving 0 to 99, so the test passes
                        // for 81 to 99: 19 chances in 100.
                        if (UnityEngine.Random.Range(0, 100) > 80)
                        {
                            // Counts scope entries already at state 2 or 3. Counting follows list
                            // order, so only entries before a state-1 entry can stop it from
                            // advancing. Example: [state 1, state 2] advances the first entry,
                            // because the count is still 0 when it is reached.
                            int hay_franco = 0;

                            for (int entra = 0; entra < upg_list_lenght; entra++)
                            {
                                int upg_item_name_2 = PlayerPrefs.GetInt("name_a_int" + entra.ToString());
                                int upgss_2 = PlayerPrefs.GetInt("upg_list_type" + entra.ToString());

                                int sniper_hecho_2 = PlayerPrefs.GetInt("shop" + (upg_item_name_2 - 400).ToString() + "n");

                                if (upgss_2 == 6)
                                {
                                    if (sniper_hecho_2 == 2 || sniper_hecho_2 == 3)
                                    {
                                        hay_franco++;
                                    }

                                    if (hay_franco == 0 && !same_snipers)
                                    {
                                        if (upgss_2 == 6)
                                        {
                                            if (sniper_hecho_2 == 1)
                                            {
                                                PlayerPrefs.SetInt("shop" + (upg_item_name_2 - 400).ToString() + "n", 2);
                                                textos_shop_items();
                                                same_snipers = true;

                                                PlayerPrefs.SetInt("crate_content_yes_no" + entra.ToString(), 0);
                                            }
                                        }
                                    }

                                }
                            }



                        }

                    }
                }
            }

        }


        // The count is logged before the fallback check that uses it.
        Debug.Log("_________________ FULL CRATES QUEDAN __________________ = " + total_full_crates_quedan);

        textos_shop_items();

        // Falls back to a resource when no entries remain, or when neither a main reward nor a
        // scope step happened. Example: if the only entries are weapons whose slots are already at
        // state 4, nothing is granted and the crate gives money or gold.
        if (total_full_crates_quedan <= 0 || (!no_reward && !same_snipers))
        {
            // Range(0, 2) with ints returns 0 or 1, which selects money or gold in the resource
            // branch.
            content = UnityEngine.Random.Range(0, 2);
            if (content == 2)
            {
                content = 1;
            }

            crate_type_content = 4;
        }


        // From here, exactly one branch below runs, matching crate_type_content. Type 6 has no
        // display branch.
        titular_upgrade_text.gameObject.SetActive(true);
        // Dino card: green tint, the dino container, and a name from DINO_LIST by content. The
        // heading comes from the language array.
        if (crate_type_content == 1)
        {
            PlayerPrefs.SetInt("warning_dino", 1);

            upg_arrow.gameObject.SetActive(false);
            weapon_big.SetActive(false);
            glow_upgrade.gameObject.SetActive(false);
            new_nuevo.color = verde_dino;
            titular_upgrade_text.color = verde_dino;
            mancheta.color = verde_dino;
            content_UNIDAD[0].SetActive(true);

            if (LANGUAGE == 0)
            {
                titular_upgrade_text.text = "" + titular_upgrade_texto[0];
            }

            if (LANGUAGE == 1)
            {
                titular_upgrade_text.text = "" + titular_upgrade_texto_esp[0];
            }

            new_nuevo.gameObject.SetActive(true);
            CRATE_EXPLAIN_big.text = "" + DINO_LIST[content];
            CRATE_EXPLAIN_small.text = "" + DINO_TYPE[LANGUAGE];
            // Shows the dino model and sets "DINO" plus the index to 1, which is where the card is
            // actually recorded.
            Set_content_dino(content);

            warning_dino_card.SetActive(true);
        }





        // Upgrade: flags warning_upgrades, uses grey and blue tints, and sets texts and icons from
        // the parallel upgrade arrays by content.
        if (crate_type_content == 2)
        {
            PlayerPrefs.SetInt("warning_upgrades", 1);

            upg_arrow.gameObject.SetActive(true);

            // The arrow animation is switched off at 0.5 s and back on at 1 s, so it restarts
            // after the panel appears.
            Invoke("upg_arrow_off", 0.5f);
            Invoke("upg_arrow_anim", 1f);

            weapon_big.SetActive(false);
            glow_upgrade.gameObject.SetActive(true);
            new_nuevo.color = gris_upgrade;
            titular_upgrade_text.color = gris_upgrade;
            mancheta.color = blue_mancheta;
            content_UNIDAD[1].SetActive(true);

            new_nuevo.gameObject.SetActive(false);

            if (LANGUAGE == 0)
            {
                titular_upgrade_text.text = "" + titular_upgrade_texto[1];
                CRATE_EXPLAIN_big.text = "" + UPG_LIST[content];
                CRATE_EXPLAIN_small.text = "" + UPG_WEAPON_LIST[content];
            }

            if (LANGUAGE == 1)
            {
                titular_upgrade_text.text = "" + titular_upgrade_texto_esp[1];
                CRATE_EXPLAIN_big.text = "" + UPG_LIST_ESP[content];
                CRATE_EXPLAIN_small.text = "" + UPG_WEAPON_LIST_ESP[content];
            }

            Set_content_upg(content);

        }





        // Weapon: clears the five small weapon icons and then shows the big model and icon for
        // content 0 to 4.
        if (crate_type_content == 3)
        {
            for (int APAGA_BIG = 0; APAGA_BIG < 5; APAGA_BIG++)
            {
                crates_weap[APAGA_BIG].SetActive(false);
            }

            glow_star_BIG.color = orange_sniper_glow;
            glow_star_glow_BIG.color = orange_sniper_glow;

            if (content == 0) //spas12
            {
                sniper_big_spas.SetActive(true);

                crates_weap[0].SetActive(true);
            }

            if (content == 1) //msbs
            {
                weapon_big_msbs.SetActive(true);

                crates_weap[1].SetActive(true);
            }

            if (content == 2) //msbs sniper
            {
                sniper_big_msbs.SetActive(true);

                crates_weap[2].SetActive(true);
            }

            if (content == 3) //m1 
            {
                weapon_big_m1.SetActive(true);

                crates_weap[3].SetActive(true);
            }

            if (content == 4) //m1 sniper
            {
                sniper_big_m1.SetActive(true);

                crates_weap[4].SetActive(true);
            }


            upg_arrow.gameObject.SetActive(false);

            weapon_big.SetActive(true);
            glow_upgrade.gameObject.SetActive(true);
            new_nuevo.color = red_sniper;
            titular_upgrade_text.color = red_sniper;
            mancheta.color = orange_mancheta;
            content_UNIDAD[2].SetActive(true);


            // Only the scope entries (content 0, 2, 4) set the small line, naming the weapon that
            // receives the scope.
            if (LANGUAGE == 0)
            {

                if (content == 0)
                {
                    CRATE_EXPLAIN_small.text = "SHOTGUN";
                }

                if (content == 2)
                {
                    CRATE_EXPLAIN_small.text = "SEMI-AUTOMATIC RIFLE";
                }

                if (content == 4)
                {
                    CRATE_EXPLAIN_small.text = "AUTOMATIC RIFLE";
                }

                titular_upgrade_text.text = "" + WEAP_TYPE[content];
                CRATE_EXPLAIN_big.text = "" + WEAP_LIST[content];
            }

            if (LANGUAGE == 1)
            {
                if (content == 0)
                {
                    CRATE_EXPLAIN_small.text = "ESCOPETA";
                }

                if (content == 2)
                {
                    CRATE_EXPLAIN_small.text = "RIFLE SEMIAUTOMÁTICO";
                }

                if (content == 4)
                {
                    CRATE_EXPLAIN_small.text = "RIFLE AUTOMÁTICO";
                }

                titular_upgrade_text.text = "" + WEAP_TYPE_ESP[content];
                CRATE_EXPLAIN_big.text = "" + WEAP_LIST_ESP[content];
            }

            new_nuevo.gameObject.SetActive(true);
        }






        // Resource: yellow tint and the resource container. The credit is applied one second later
        // by the invoked method that content selects.
        if (crate_type_content == 4)
        {
            upg_arrow.gameObject.SetActive(false);
            weapon_big.SetActive(false);
            glow_upgrade.gameObject.SetActive(false);
            new_nuevo.color = amarillo_recurso;
            titular_upgrade_text.color = amarillo_recurso;
            mancheta.color = amarillo_recurso;
            content_UNIDAD[3].SetActive(true);

            if (LANGUAGE == 0)
            {
                titular_upgrade_text.text = "" + titular_upgrade_texto[3];
                CRATE_EXPLAIN_big.text = "" + RESOU_LIST[content];
            }

            if (LANGUAGE == 1)
            {
                titular_upgrade_text.text = "" + titular_upgrade_texto_esp[3];
                CRATE_EXPLAIN_big.text = "" + RESOU_LIST_ESP[content];
            }

            Set_content_resou(content);

            // The PlayerPrefs money or gold total changes only when the delayed call fires, not at
            // the moment of opening.
            if (content == 0)
            {
                Invoke("yes_money_crate", 1f);
                CRATE_EXPLAIN_small.text = "" + RESOU_TYPE[LANGUAGE];
            }

            if (content == 1)
            {
                Invoke("yes_gold_crate", 1f);
                CRATE_EXPLAIN_small.text = "" + RESOU_TYPE2[LANGUAGE];
            }
        }
    }







    /// <summary>
    /// Adds 2000 to player_money, shows the new total in the nav bar, and pulses its glow for one
    /// second.
    /// </summary>
    void yes_money_crate()
    {
        glow_money_nav.SetBool("item_glow_on", true);
        Invoke("money_bought_off_glow", 1f);




        int total_plata = PlayerPrefs.GetInt("player_money");
        total_plata = total_plata + 2000;
        PlayerPrefs.SetInt("player_money", total_plata);
        money_nav.text = "" + total_plata;
    }

    /// <summary>
    /// Adds 25 to player_gold and updates the gold label. It follows the same glow-then-off pattern
    /// as money.
    /// </summary>
    void yes_gold_crate()
    {
        glow_gold_nav.SetBool("item_glow_on", true);
        Invoke("gold_bought_off_glow", 1f);

        int total_oro = PlayerPrefs.GetInt("player_gold");
        total_oro = total_oro + 25;
        PlayerPrefs.SetInt("player_gold", total_oro);
        gold_nav.text = "" + total_oro;
    }


    void money_bought_off_glow()
    {
        glow_money_nav.SetBool("item_glow_on", false);
    }

    void gold_bought_off_glow()
    {
        glow_gold_nav.SetBool("item_glow_on", false);
    }


    /// <summary>
    /// Stores which crate (0 or 1) asked for the ad under rewarded_played, then asks GoogleMobileAd
    /// to show the rewarded video.
    /// </summary>
    public void play_rewarded_now()
    {
        PlayerPrefs.SetInt("rewarded_played", crate_id);

        GoogleMobileAd.ShowRewardedVideo();
    }

    /// <summary>
    /// Runs the same reward, button-hiding and persistence steps as OpenCrateNow, and also shows
    /// warning_upgrades. It does not set already_opened.
    /// </summary>
    void ViewRewardedNow()
    {
        crate_random_content();

        warning_upgrades.SetActive(true);
        PanelCratesAnimator.SetBool("glow_crates", true);
        But_OpenCrate.gameObject.SetActive(false);
        Open_Crate_Text.gameObject.SetActive(false);

        But_ViewRewarded.gameObject.SetActive(false);
        View_Rewarded_Text.gameObject.SetActive(false);

        But_ViewBonused.gameObject.SetActive(false);
        View_Bonused_Text.gameObject.SetActive(false);

        if (crate_id == 0)
        {
            PlayerPrefs.SetInt("crate_left", 1);
        }


        if (crate_id == 1)
        {
            PlayerPrefs.SetInt("crate_right", 1);
        }
    }

    /// <summary>
    /// Shows the dino model and records the card with PlayerPrefs key "DINO" plus dino_type set to
    /// 1. dino_type must index crates_dinos.
    /// </summary>
    void Set_content_dino(int dino_type)
    {
        crates_dinos[dino_type].SetActive(true);
        PlayerPrefs.SetInt("DINO" + dino_type.ToString(), 1);
    }


    void Set_content_resou(int resou_type)
    {
        crates_resou[resou_type].SetActive(true);
    }

    /// <summary>
    /// Indices 0 to 10 are weapon-specific upgrades and get the black triangle, a weapon icon and
    /// sometimes a type icon; 11 to 13 show only their crates_upgs entry. Weapon icon by index:
    /// {2,5,8} → 0, {0,3,6,9} → 1, {1,4,7,10} → 2, matching UPG_WEAPON_LIST. Type icon: {2,3,4}
    /// ammunition → 0, {5,6,7} fire power → 1, {8,9,10} reload speed → 2. Example: 6 shows weapon
    /// icon 1 and type icon 1, while 0 gets a weapon icon only.
    /// </summary>
    void Set_content_upg(int upg_num)
    {
        crates_upgs[upg_num].SetActive(true);

        if (upg_num < 11)
        {
            upg_black_triangle.SetActive(true);

            if (upg_num == 2 || upg_num == 5 || upg_num == 8)
            {
                upg_ico_weap[0].SetActive(true);
            }

            if (upg_num == 0 || upg_num == 3 || upg_num == 6 || upg_num == 9)
            {
                upg_ico_weap[1].SetActive(true);
            }

            if (upg_num == 1 || upg_num == 4 || upg_num == 7 || upg_num == 10)
            {
                upg_ico_weap[2].SetActive(true);
            }



            if (upg_num == 2 || upg_num == 3 || upg_num == 4 || upg_num == 28)
            {
                upg_ico_type[0].SetActive(true);
            }

            if (upg_num == 5 || upg_num == 6 || upg_num == 7 || upg_num == 29)
            {
                upg_ico_type[1].SetActive(true);
            }

            if (upg_num == 8 || upg_num == 9 || upg_num == 10 || upg_num == 30)
            {
                upg_ico_type[2].SetActive(true);
            }
        }
    }

    /// <summary>
    /// Hides every button, caption, model and icon this class can show, so the next display or
    /// setup_crates starts from a blank panel. It relies on the lengths cached in OnEnable.
    /// </summary>
    void Crates_Clear_All()
    {
        sniper_big_spas.SetActive(false);
        sniper_big_msbs.SetActive(false);
        sniper_big_m1.SetActive(false);

        weapon_big_msbs.SetActive(false);
        weapon_big_m1.SetActive(false);


        upg_arrow.gameObject.SetActive(false);
        weapon_big.SetActive(false);
        glow_upgrade.gameObject.SetActive(false);

        warning_upgrades.SetActive(false);
        titular_upgrade_text.gameObject.SetActive(false);
        new_nuevo.gameObject.SetActive(false);

        But_OpenCrate.gameObject.SetActive(false);
        But_ViewRewarded.gameObject.SetActive(false);
        But_ViewBonused.gameObject.SetActive(false);

        upg_black_triangle.SetActive(false);

        Open_Crate_Text.gameObject.SetActive(false);
        View_Rewarded_Text.gameObject.SetActive(false);
        View_Bonused_Text.gameObject.SetActive(false);

        for (int i = 0; i < cont_uni_lenght; i++) // UNIDAD
        {
            content_UNIDAD[i].SetActive(false);
        }

        for (int i = 0; i < unidino_lenght; i++) // DINOS
        {
            crates_dinos[i].SetActive(false);
        }

        for (int i = 0; i < uniweap_lenght; i++) // WEAPONS
        {
            crates_weap[i].SetActive(false);
        }

        for (int i = 0; i < uniresou_lenght; i++) // RESOURCES
        {
            crates_resou[i].SetActive(false);
        }

        for (int i = 0; i < uniupg_lenght; i++) // UPGRADES
        {
            crates_upgs[i].SetActive(false);
        }

        // Fixed at three entries to match the icon sets used by Set_content_upg.
        for (int i = 0; i < 3; i++) // TIPO
        {
            upg_ico_type[i].SetActive(false);
        }

        for (int i = 0; i < 3; i++) // ARMA
        {
            upg_ico_weap[i].SetActive(false);
        }
    }


    /// <summary>
    /// Fetched in Start. play_open and play_weapon swap its clip before each play.
    /// </summary>
    AudioSource audio_crates;
    /// <summary>
    /// Shown by ViewRewardedNow, the upgrade branch sets its matching PlayerPrefs flag, and
    /// Crates_Clear_All hides it.
    /// </summary>
    public GameObject warning_upgrades;
    bool warn_is_showing;
    public Text Open_Crate_Text;
    public Text View_Rewarded_Text;
    public Text View_Bonused_Text;

    public Text Open_Crate_but_Text;
    public Text Open_Bonused_but_Text;
    public Text View_Rewarded_but_Text;
    public Text CRATE_EXPLAIN_big;
    public Text CRATE_EXPLAIN_small;
    public GameObject glow_under;
    public GameObject glow_over;

    public Button But_OpenCrate;
    public Button But_ViewRewarded;
    public Button But_ViewBonused;


    public AudioClip[] clip_crates;
    /// <summary>
    /// Overwritten from PlayerPrefs in Start, so the Inspector value does not survive play. Text
    /// lookups only cover 0 and 1.
    /// </summary>
    [Tooltip("0 ENG 1 ESP 2 GER 3 FRA 4 ITA")]
    public int LANGUAGE;



    /// <summary>
    /// Guards OpenCrateHome against a second open within one enable.
    /// </summary>
    bool already_opened;
    /// <summary>
    /// Index of the chosen reward within its kind, written by crate_random_content and read by
    /// every display branch.
    /// </summary>
    int content;
    /// <summary>
    /// Entries still available when the crate was opened; the fallback to money or gold triggers at
    /// zero or below.
    /// </summary>
    int total_full_crates_quedan;

    public Text[] shopitems;
    int estado_anterior2;
    int upg_content_list;

    /// <summary>
    /// Show the totals just written by the money and gold credit methods.
    /// </summary>
    public Text gold_nav;
    public Text money_nav;

    /// <summary>
    /// Their item_glow_on bool is raised on a credit and cleared one second later by the matching
    /// off method.
    /// </summary>
    public Animator glow_money_nav;
    public Animator glow_gold_nav;
}
