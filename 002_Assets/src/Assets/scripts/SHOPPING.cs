/*
 * Runs the in-game shop screen: it localises every label from two-element English/Spanish arrays,
 * checks the connection once, and then either asks request_products for store products or marks
 * every paid item OFFLINE. Paid purchases arrive through the static purchased_product field, which
 * Update turns into a confirmation panel (the *_bought methods); pressing YES (YES_BUY_ITEM)
 * applies the reward through the matching yes_*_buy method. Rewards, owned weapons and shop-slot
 * states persist in PlayerPrefs, and OnEnable and Start read them back to hide items already
 * owned. The science item is paid with in-game gold instead and, once bought, sets remove_ads.
 */
using Hellmade.Net;
using UnityEngine;
using UnityEngine.UI;

public class SHOPPING : MonoBehaviour {
	/// <summary>
	/// Receives the "set_weapon_by_playerprefs" message after a rifle purchase, so the armoury
	/// re-reads the newly written WEAPON_xx keys.
	/// </summary>
	public GameObject menu_refresh_weapons;

	/// <summary>
	/// Index of the item shown in the confirmation panel, 0 to 7 in glows_items/bought_icon order:
	/// money, gold, treasure, SPAS scope, MSBS, MSBS scope, M1, M1 scope. Set by the *_bought
	/// methods and read by YES_BUY_ITEM and bought_off_glow.
	/// </summary>
	private int item_to_buy;

	/// <summary>
	/// Five shop slots in a different order from item_to_buy: 0 SPAS scope, 1 MSBS, 2 MSBS scope, 3
	/// M1, 4 M1 scope, matching the keys "shop0n".."shop4n" and the disappear_* methods.
	/// </summary>
	public GameObject[] SHOP_ITEMS;

	public Text gold_nav;
	public Text money_nav;
	public Animator glow_money_nav;
	public Animator glow_gold_nav;

	// item non consumable que lleva a ciencia
	public GameObject nonconsum_gold_SCIENCE;   // item de no tragaperras
	public GameObject Panel_item_bought;
	public GameObject Panel_buy_SCIENCE;
	public Button Cancel_SCIENCE;
	public Button Yes_SCIENCE;
	public Button not_enough_for_SCIENCE;


	// botones IAP
	public Button but_sniper_spas;
	public Button but_weapon_msbs;
	public Button but_sniper_msbs;
	public Button but_weapon_m1;
	public Button but_sniper_m1;
	public Button but_money;
	public Button but_gold;
	public Button but_treasure;
	public Button but_non_consum_science;

	// panel item bought
	public GameObject[] bought_icon;
	public Text[] item_titles_small;
	public Text[] item_titles_big;
	public Text[] item_type_big;
	public Text bought_title;
	public Text lab;
	public Text of_science;
	public Text sin_publi;

	// lottery reward
	public Text science_bought_you_get_n1;
	public Text science_bought_you_get_n2;
	public Text money_you_get_n;
	public Text gold_you_get_n;
	public Text treasure_you_get_n;
	public Text msbs_you_get_n;
	public Text m1_you_get_n;
	public Text msbs_sn_you_get_n;
	public Text m1_sn_you_get_n;
	public Text spas_sn_you_get_n;


	public Text item_bought_titles_small;
	public Text item_bought_titles_big;
	public Text item_bought_you_get;
	public Text item_bought_get_explain;
	public Text item_bought_you_get_big;
	public Text item_bought_get_explain_big;

	// item no ads de ciencia
	public Text science_no_ads;

	// item ciencia y precio por ciencia
	public Text item_science_n;
	public Text item_science_explain;
	public Text explain_oro_por_ciencia;

	// precios
	public Text price_money;
	public Text price_gold;
	public Text price_treasure;
	public Text price_msbs;
	public Text price_m1;
	public Text price_sn_spas;
	public Text price_sn_msbs;
	public Text price_sn_m1;
	public Text price_science;
	public Text price_science_windows;

	public Text[] buttons_buy_text;
	public Animator[] glows_items;
	public Animator glows_item_science;


	/// <summary>
	/// Read from PlayerPrefs and used directly as the index into every two-element text array, so
	/// it must be 0 or 1.
	/// </summary>
	private int LANGUAGE;         //  0 es EN          1 es ES

	/// <summary>
	/// The money, gold and treasure amounts added to the saved balances in the yes_*_buy methods
	/// and shown in the reward labels.
	/// </summary>
	private int reward_MONEY = 20000;
	private int reward_GOLD = 100;
	private int reward_TREASURE = 300;
	private int player_gold;
	private int player_money;
	/// <summary>
	/// Gold cost of the science item. Invest_SCIENCE compares against it and Yes_invest subtracts
	/// it.
	/// </summary>
	private int precio_oro_por_SCIENCE = 200;   // LO PONGO AQUI Y COMPARO CON LA PUNTUACION EN BARCO DE ORO
	public Text shop_money_plyerprefs;


	private bool internet_OK;
	/// <summary>
	/// Set only by the EazyNetChecker finish callback. Update waits for it before deciding between
	/// online and offline.
	/// </summary>
	private bool internet_finished_testing;
	private bool esta_offline_seguro;
	private bool esta_online_seguro;
	/// <summary>
	/// Latches true the first time Update sees the check finished, so the online/offline branch
	/// runs once and internet_OK stops following the live status.
	/// </summary>
	private bool internet_testing_acabo;

	public GameObject request_products;
	/// <summary>
	/// Static, so code without a reference to this component can report a completed store purchase.
	/// 1 money, 2 gold, 3 treasure, 4 SPAS scope, 5 MSBS scope, 6 M1 scope, 7 MSBS, 8 M1; 0 means
	/// nothing pending.
	/// </summary>
	public static int purchased_product;


	private string[] buy_text = new string[] { "BUY", "COMPRAR" };
	private string[] invest_text = new string[] { "INVEST", "INVERTIR" };
	private string[] purchased_texto = new string[] { "PURCHASED", "COMPRADO" };

	private string[] money_small = new string[]  { "CORPORATE", "PAGA" };
	private string[] money_big = new string[] { "EXTRA PAY", "EXTRA" };

	private string[] gold_small = new string[]  { "GOLD", "ENVÍO" };
	private string[] gold_big = new string[] { "DELIVERY", "DE ORO" };

	private string[] treasure_small = new string[] { "ANCIENT", "TESORO" };
	private string[] treasure_big = new string[] { "TREASURE", "ANTIGUO" };

	private string[] msbs_small = new string[] { "SEMI-AUTOMATIC", "RIFLE MSDX-2" };
	private string[] msbs_big = new string[] { "RIFLE", "SEMIAUTOMÁTICO" };

	private string[] m1_small = new string[] { "AUTOMATIC", "RIFLE M3-A1" };
	private string[] m1_big = new string[] { "RIFLE", "AUTOMÁTICO" };

	private string[] science_small = new string[] { "SCIENCE", "LABORATORIO" };
	private string[] science_big = new string[] { "RESEARCH", "DE CIENCIA" };

	private string[] science_explain = new string[] { "AVOID SPONSORS & PLAY OFFLINE", "EVITA A LOS SPONSORS Y JUEGA OFFLINE" };
	private string[] science_explain3 = new string[] { "PLAY OFFLINE &", "JUEGA OFFLINE Y" };
	private string[] science_explain4 = new string[] { "REMOVE ADS", "SIN PUBLICIDAD" };
	private string[] science_explain5 = new string[] { "REMOVE ADS!", "¡SIN PUBLICIDAD!" };

	private string[] si = new string[] { "YES", "SI" };

	// ventana item consegido
	private string[] bought_title_texto = new string[] { "YOU'VE GOT", "HAS CONSEGUIDO" };
	/// <summary>
	/// The money panel shows this fixed text, not reward_MONEY, so changing the reward amount does
	/// not change what the panel says.
	/// </summary>
	private string[] money_get_n = new string[] { "20.000", "20.000" };
	private string[] gold_get_n = new string[] { "100", "100" };
	private string[] treasure_get_n = new string[] { "300", "300" };
	private string[] spas_scope_get_n_1 = new string[] { "DPAS-SG", "DPAS-SG MIRA" };
	private string[] spas_scope_get_n_2 = new string[] { "SNIPER SCOPE", "TELESCÓPICA" };
	private string[] msbs_scope_get_n_1 = new string[] { "MSDX-2", "MSDX-2 MIRA" };
	private string[] m1_scope_get_n_1 = new string[] { "M3-A1", "M3-A1 MIRA" };
	private string[] scope_small_bought = new string[] { "SNIPER", "MIRA" };   //para sn_msbs y sn_m1
	private string[] scope_big_bought = new string[] { "SCOPE", "TELESCÓPICA" };  //para sn_msbs y sn_m1

	private string[] money_get_type = new string[] { "CASH", "EN EFECTIVO" };
	private string[] gold_get_type = new string[] { "GOLD", "DE ORO" };
	private string[] msbs_m1_get = new string[] { "GET IT", "EQUÍPATE" };
	private string[] msbs_m1_get_type = new string[] { "RIGHT NOW", "AL INSTANTE" };

	// ventana buy item from science again
	private string[] explain_gold_by_science = new string[] { "USE THIS GOLD TO PLAY OFFLINE AND REMOVE ADS. ARE YOU SURE?", "USAR ESTE ORO PARA JUGAR OFFLINE Y SIN ANUNCIOS. ¿ESTÁS SEGURO?" };

	// ventana buy item
	private string[] not_gold_enough = new string[] { "YOU DO", "AL INSTANTE" };
	private string[] gold_not_enough_science = new string[] { "YOU DON'T HAVE ENOUGH GOLD", "NO TIENES ORO SUFICIENTE" };

	void OnEnable()
	{
		// Drops any purchase code left from before the shop was last disabled, so Update does not
		// open a panel for it.
		purchased_product = 0;

		shop_money_plyerprefs.text = "shop_money_prefs " + PlayerPrefs.GetInt("SHOP_MONEY").ToString();
		Panel_item_bought.SetActive(false);
		Panel_buy_SCIENCE.SetActive(false);
		for (int i = 0; i < 5; i++)                   //    0 no comprado      1 bonus      2 rotting old time     3 space robot    4 spent    
		{
			// PlayerPrefs.GetInt returns 0 for a missing key, so a slot never written counts as
			// not bought.
			int y = PlayerPrefs.GetInt("shop" + i.ToString() + "n");
			// States 1 and 4 and above hide the slot; states 0 and 2 leave its active state as set
			// in the scene.
			if (y >= 4 || y == 1) { SHOP_ITEMS[i].SetActive(false); }
			// State 3 hides all five slots and re-shows only this one. If several slots hold 3,
			// the highest index wins, because each later match hides the earlier one again.
			if (y == 3)
			{
				for (int u = 0; u < 5; u++) { SHOP_ITEMS[u].SetActive(false); }
				SHOP_ITEMS[i].SetActive(true);		// gafe espacial viene primero, por si tiene otros que ya haya comprado
			}

		}
	}

	/// <summary>
	/// Unsubscribes itself, so the flag is set by only one finished check per subscription.
	/// </summary>
	private void OnNetCheckFinished()
	{
		internet_finished_testing = true;
		EazyNetChecker.OnCheckFinished -= OnNetCheckFinished;
	}

	void Awake()
	{
	}

	// Use this for initialization
	void Start()
	{
		// remove_ads is written by Yes_invest, so the gold-paid science item stays hidden in later
		// sessions.
		if (PlayerPrefs.GetInt("remove_ads") == 1) { nonconsum_gold_SCIENCE.SetActive(false); }
		// ventana buy item
		player_gold = PlayerPrefs.GetInt("player_gold");
		player_money = PlayerPrefs.GetInt("player_money");
		// Balances and language are cached here; the purchase methods re-read the balances from
		// PlayerPrefs before changing them.
		LANGUAGE = PlayerPrefs.GetInt("LANGUAGE");

		internet_finished_testing = false;
		internet_testing_acabo = false;
		// Starts an asynchronous check. Update polls EazyNetChecker.Status until
		// OnNetCheckFinished sets internet_finished_testing.
		EazyNetChecker.UseGoogle204Method();
		EazyNetChecker.StartConnectionCheck();
		EazyNetChecker.OnCheckFinished += OnNetCheckFinished;



		// precios
		bought_title.text = bought_title_texto[LANGUAGE].ToString();
		lab.text = science_small[LANGUAGE].ToString();
		of_science.text = science_big[LANGUAGE].ToString();
		sin_publi.text = science_explain5[LANGUAGE].ToString();
		item_science_explain.text = science_explain[LANGUAGE].ToString();
		science_no_ads.text = si[LANGUAGE].ToString();
		science_bought_you_get_n1.text = science_explain3[LANGUAGE].ToString();
		science_bought_you_get_n2.text = science_explain4[LANGUAGE].ToString();

		// título de cada ítem
		item_titles_small[0].text = money_small[LANGUAGE].ToString();
		item_titles_big[0].text = money_big[LANGUAGE].ToString();

		item_titles_small[1].text = gold_small[LANGUAGE].ToString();
		item_titles_big[1].text = gold_big[LANGUAGE].ToString();

		item_titles_small[2].text = treasure_small[LANGUAGE].ToString();
		item_titles_big[2].text = treasure_big[LANGUAGE].ToString();

		item_titles_small[3].text = msbs_small[LANGUAGE].ToString();
		item_titles_big[3].text = msbs_big[LANGUAGE].ToString();

		item_titles_small[4].text = m1_small[LANGUAGE].ToString();
		item_titles_big[4].text = m1_big[LANGUAGE].ToString();

		item_titles_small[5].text = science_small[LANGUAGE].ToString();
		item_titles_big[5].text = science_big[LANGUAGE].ToString();

		item_titles_small[6].text = spas_scope_get_n_1[LANGUAGE].ToString();
		item_titles_big[6].text = spas_scope_get_n_2[LANGUAGE].ToString();

		item_titles_small[7].text = msbs_scope_get_n_1[LANGUAGE].ToString();
		item_titles_big[7].text = spas_scope_get_n_2[LANGUAGE].ToString();

		item_titles_small[8].text = m1_scope_get_n_1[LANGUAGE].ToString();
		item_titles_big[8].text = spas_scope_get_n_2[LANGUAGE].ToString();

		// textos de los botones   BUY ó INVEST
		buttons_buy_text[0].text = buy_text[LANGUAGE].ToString();
		buttons_buy_text[1].text = buy_text[LANGUAGE].ToString();
		buttons_buy_text[2].text = buy_text[LANGUAGE].ToString();
		buttons_buy_text[3].text = buy_text[LANGUAGE].ToString();
		buttons_buy_text[4].text = buy_text[LANGUAGE].ToString();
		buttons_buy_text[5].text = invest_text[LANGUAGE].ToString();     // este es el botón INVEST, los demás BUY
		buttons_buy_text[6].text = buy_text[LANGUAGE].ToString();
		buttons_buy_text[7].text = buy_text[LANGUAGE].ToString();
		buttons_buy_text[8].text = buy_text[LANGUAGE].ToString();

		// tipo de cada ítem
		item_type_big[0].text = money_get_type[LANGUAGE].ToString();
		item_type_big[1].text = gold_get_type[LANGUAGE].ToString();
		item_type_big[2].text = gold_get_type[LANGUAGE].ToString();
		item_type_big[3].text = msbs_m1_get_type[LANGUAGE].ToString();
		item_type_big[4].text = msbs_m1_get_type[LANGUAGE].ToString();
		item_type_big[5].text = science_explain[LANGUAGE].ToString();
		item_type_big[6].text = msbs_m1_get_type[LANGUAGE].ToString();
		item_type_big[7].text = msbs_m1_get_type[LANGUAGE].ToString();
		item_type_big[8].text = msbs_m1_get_type[LANGUAGE].ToString();

		// reward lottery
		msbs_you_get_n.text = msbs_m1_get[LANGUAGE].ToString();
		m1_you_get_n.text = msbs_m1_get[LANGUAGE].ToString();
		msbs_sn_you_get_n.text = msbs_m1_get[LANGUAGE].ToString();
		m1_sn_you_get_n.text = msbs_m1_get[LANGUAGE].ToString();
		spas_sn_you_get_n.text = msbs_m1_get[LANGUAGE].ToString();
		// These three labels show the numeric reward fields directly, so they follow any change to
		// reward_MONEY, reward_GOLD or reward_TREASURE.
		money_you_get_n.text = reward_MONEY.ToString();
		gold_you_get_n.text = reward_GOLD.ToString();
		treasure_you_get_n.text = reward_TREASURE.ToString();


	}


	void Update()
	{
		if (purchased_product != 0)
		{
			int value = purchased_product;
			// Cleared before dispatch so each code opens its panel in exactly one frame. A value
			// outside 1 to 8 is dropped without effect. The code order differs from item_to_buy:
			// code 5 opens sn_msbs_bought (item 5), but code 7 opens msbs_bought (item 4).
			purchased_product = 0;

			if (value == 1) { money_bought(); }
			if (value == 2) { gold_bought(); }
			if (value == 3) { treasure_bought(); }
			if (value == 4) { sn_spas_bought(); }
			if (value == 5) { sn_msbs_bought(); }
			if (value == 6) { sn_m1_bought(); }
			if (value == 7) { msbs_bought(); }
			if (value == 8) { m1_bought(); }
		}


		// Until the check ends, internet_OK mirrors the live status every frame; the value seen in
		// the frame the check finishes decides the branch below.
		if (!internet_testing_acabo)
		{
			if (EazyNetChecker.Status == NetStatus.Connected)  { internet_OK = true; }
			else  {	internet_OK = false; }
		}

		if (internet_finished_testing && !internet_testing_acabo) // para asegurar solo 1 comodidad_OFFLINE_OFF_value interior
		{
			internet_testing_acabo = true;

			if (internet_OK) // comporbacion hecha (internet conectado) y ¿se puedan comprar y ver ads? anteriormente "internet_on"

			{
				// Only the online branch asks for store products; the receiver must implement a
				// method named getProducts for SendMessage to reach it.
				request_products.SendMessage("getProducts");
				Debug.Log("ESTA ONLINE SEGURO");
			}
			else
			{
				Debug.Log("ESTA OFFLINE SEGURO");
				// Offline, all eight store items are disabled and show OFFLINE. The science item
				// is left alone because it is paid with gold, not through the store.
				but_sniper_spas.interactable = false;
				but_sniper_msbs.interactable = false;
				but_sniper_m1.interactable = false;
				but_weapon_msbs.interactable = false;
				but_weapon_m1.interactable = false;
				but_gold.interactable = false;
				but_money.interactable = false;
				but_treasure.interactable = false;

				price_money.text = "OFFLINE";
				price_gold.text = "OFFLINE";
				price_treasure.text = "OFFLINE";
				price_sn_spas.text = "OFFLINE";
				price_msbs.text = "OFFLINE";
				price_sn_msbs.text = "OFFLINE";
				price_m1.text = "OFFLINE";
				price_sn_m1.text = "OFFLINE";

			}

		}


	}


	// panel item investigación
	void close_item_science() { nonconsum_gold_SCIENCE.SetActive(false); }  // lo invoco 1 segundo despues de pulsar ok

	public void Invest_SCIENCE()
	{
		// The same panel serves both outcomes; the branches below choose which buttons it shows.
		Panel_buy_SCIENCE.SetActive(true);
		Debug.Log(player_gold);
		Debug.Log(precio_oro_por_SCIENCE);
		// Re-reads the saved gold, since other screens may have changed it after Start cached it;
		// the two logs above print the older cached values.
		player_gold = PlayerPrefs.GetInt("player_gold");   // lo actualizo en el cv gold
		// Example: with 150 gold and a price of 200, only the not-enough button is shown. With 200
		// or more, YES and Cancel are shown instead.
		if (player_gold < precio_oro_por_SCIENCE)  // si tengo poco Oro pal SCIENCE te quedas con las ganas de comprar science
		{
			explain_oro_por_ciencia.text = gold_not_enough_science[LANGUAGE].ToString();
			not_enough_for_SCIENCE.gameObject.SetActive(true);
			Yes_SCIENCE.gameObject.SetActive(false);
			but_non_consum_science.interactable = true;
			Cancel_SCIENCE.gameObject.SetActive(false);
		}
		else // puedes comprar
		{

			explain_oro_por_ciencia.text = explain_gold_by_science[LANGUAGE].ToString();
			not_enough_for_SCIENCE.gameObject.SetActive(false);
			Yes_SCIENCE.gameObject.SetActive(true);
			Cancel_SCIENCE.gameObject.SetActive(true);

		}



	}
	public void Yes_invest()
	{
		
		// No gold check here: the YES button is only visible when Invest_SCIENCE found enough
		// gold. Disabling the card button stops a second purchase while the panel closes.
		but_non_consum_science.interactable = false;
		Panel_buy_SCIENCE.SetActive(false);


		// el panel del item se desabilita 1 segundo mas tarde que apctas YES, para que de tiempo a que se ilumine el item y veas el botón invest

		Invoke("close_item_science", 1.2f);
		// The glow is turned on now and the card is hidden at 1.2 s, so the glow is seen before
		// the item disappears.
		glows_item_science.SetBool("glow_item", true);
		Invoke("bought_off_glow", 1f);

		// pagar el pato con ORO
		player_gold -= precio_oro_por_SCIENCE;
		PlayerPrefs.SetInt("player_gold", player_gold);
		gold_nav.text = player_gold.ToString();

		//  borrar los ads, el item ya está invertido
		PlayerPrefs.SetInt("remove_ads", 1);

	}
	/// <summary>
	/// Cancel re-enables the card so the player can open the panel again.
	/// </summary>
	public void No_invest() 
	{
		Panel_buy_SCIENCE.SetActive(false);
		but_non_consum_science.interactable = true;
	} 
	/// <summary>
	/// Used by the not-enough button; it only closes the panel and charges nothing.
	/// </summary>
	public void no_gold_for_science() { Panel_buy_SCIENCE.SetActive(false); } // te has dao cuenta de que tienes oro insuficiente el el Panel_item_bought





	// PARA CADA ÍTEM QUE COMPRO
	// (los de warning_weapons siempre mandar warning_weapons = 1 para que los pise automatico el script de la armería PersistentMenu )
	// si el nombre es one_shot (es decir lo puedo gastar y me vuelve a salir el botón) entonces lo que lleva aqui es one_shot = 1
	void yes_money_buy()
	{
		// SHOP_MONEY and comprador are flags written for other code; this class only reads
		// SHOP_MONEY back into a debug label in OnEnable.
		PlayerPrefs.SetInt("SHOP_MONEY", 1);
		but_money.interactable = false;
		price_money.text = purchased_texto[LANGUAGE].ToString();
		PlayerPrefs.SetInt("comprador", 1);

		glow_money_nav.SetBool("item_glow_on", true);
		Invoke("money_bought_off_glow", 1f);

		// Reads the saved balance instead of the cached field, so changes made elsewhere are kept.
		// Example: 5,000 saved plus 20,000 stores 25,000.
		player_money = PlayerPrefs.GetInt("player_money");
		player_money += reward_MONEY;
		PlayerPrefs.SetInt("player_money", player_money);

		money_nav.text = player_money.ToString();
	}

	void yes_gold_buy()
	{
		// Same pattern as the money purchase, but it adds reward_GOLD to player_gold and glows the
		// gold counter.
		PlayerPrefs.SetInt("SHOP_GOLD", 1);
		but_gold.interactable = false;
		price_gold.text = purchased_texto[LANGUAGE].ToString();
		PlayerPrefs.SetInt("comprador", 1);

		glow_gold_nav.SetBool("item_glow_on", true);
		Invoke("gold_bought_off_glow", 1f);

		player_gold = PlayerPrefs.GetInt("player_gold");
		player_gold += reward_GOLD;
		PlayerPrefs.SetInt("player_gold", player_gold);

		gold_nav.text = player_gold.ToString();
	}

	void yes_treasure_buy()
	{
		PlayerPrefs.SetInt("SHOP_TREASURE", 1);
		but_treasure.interactable = false;
		price_treasure.text = purchased_texto[LANGUAGE].ToString();
		PlayerPrefs.SetInt("comprador", 1);

		// Treasure is paid out in gold, so it reuses the gold counter's glow and its off-timer.
		glow_gold_nav.SetBool("item_glow_on", true);
		Invoke("gold_bought_off_glow", 1f);

		// Example: 40 saved gold plus 300 stores 340.
		player_gold = PlayerPrefs.GetInt("player_gold");
		player_gold += reward_TREASURE;
		PlayerPrefs.SetInt("player_gold", player_gold);

		gold_nav.text = player_gold.ToString();
	}

	/// <summary>
	/// Invoked by name one second after the SPAS scope purchase; renaming any disappear_* method
	/// breaks its Invoke string without a compile error.
	/// </summary>
	void disappear_sniper_spas() {
		Debug.Log("AQUI EN  disappear_sniper_spas             a ver K PASA");
		SHOP_ITEMS[0].SetActive (false);

	}
	/// <summary>
	/// Each disappear_* hides the SHOP_ITEMS slot whose "shopNn" key the matching purchase sets to
	/// 4.
	/// </summary>
	void disappear_weapon_msbs() { SHOP_ITEMS[1].SetActive(false); }

	void disappear_sniper_msbs() { SHOP_ITEMS[2].SetActive(false); }

	void disappear_weapon_m1() { SHOP_ITEMS[3].SetActive(false); }

	void disappear_sniper_m1() { SHOP_ITEMS[4].SetActive(false); }

	void yes_sn_spas_buy()   // que luego me las mejoran con +
	{
		but_sniper_spas.interactable = false;
		price_sn_spas.text = purchased_texto[LANGUAGE].ToString();
		PlayerPrefs.SetInt("comprador", 1);
		PlayerPrefs.SetInt("warning_weapons", 1);
		but_sniper_spas.interactable = false;

		Debug.Log("comprada Sniper SPAS");

		Debug.Log("INVOOOOOOOOOOOOOOOOOOOOCOOOOOOOOOOO a disappear_sniper_spas");
		// The slot is hidden 1 s after purchase, after the 0.5 s glow-off, so the glow plays on a
		// visible card.
		Invoke("disappear_sniper_spas", 1f);


		// YES_BUY_ITEM has already turned this glow on and scheduled a 1 s off; this adds a
		// second, earlier 0.5 s off.
		glows_items[3].SetBool("glow_item", true);
		Panel_item_bought.SetActive(false);
		Invoke("bought_off_glow", 0.5f);

		PlayerPrefs.SetInt("SNIPER_01", 1);  // por si me cambian de arma esto sigue activado
		PlayerPrefs.SetInt ("sniper_01_first", 1);    //  lo pongo para q confie en mi
		// State 4 makes OnEnable hide this slot the next time the shop is enabled.
		PlayerPrefs.SetInt("shop0n", 4);  // lo pongo para que se SPAS no reaparezca en el shopping la 2ª vez que abras
	}

	void yes_msbs_buy()
	{
		// Rifle purchases write WEAPON_xx and then message the armoury object, which must
		// implement set_weapon_by_playerprefs. The scope purchases only write the keys.
		but_weapon_msbs.interactable = false;
		price_msbs.text = purchased_texto[LANGUAGE].ToString();
		PlayerPrefs.SetInt("comprador", 1);
		PlayerPrefs.SetInt("warning_weapons", 1);
		but_weapon_msbs.interactable = false;

		Debug.Log("comprada MSBS");

		glows_items[4].SetBool("glow_item", true);
		Panel_item_bought.SetActive(false);
		Invoke("bought_off_glow", 0.5f);


		// The hide is delayed past the glow so the card is still visible while it lights up.
		Invoke("disappear_weapon_msbs", 1f);


		PlayerPrefs.SetInt("WEAPON_02", 1);         // por si me cambian de arma esto sigue activado
		PlayerPrefs.SetInt("shop1n", 4);

		// Sent after the PlayerPrefs writes so the receiver reads the new WEAPON_02 value.
		menu_refresh_weapons.SendMessage("set_weapon_by_playerprefs");
	}

	void yes_sn_msbs_buy()
	{
		// Sets SNIPER_02, its first-time flag and state 4 for slot 2, which OnEnable then hides.
		but_sniper_msbs.interactable = false;
		price_sn_msbs.text = purchased_texto[LANGUAGE].ToString();
		PlayerPrefs.SetInt("comprador", 1);
		PlayerPrefs.SetInt("warning_weapons", 1);
		but_sniper_msbs.interactable = false;

		Debug.Log("comprada Sniper MSBS");


		glows_items[5].SetBool("glow_item", true);
		Panel_item_bought.SetActive(false);
		Invoke("bought_off_glow", 0.5f);

		Invoke("disappear_sniper_msbs", 1f);


		PlayerPrefs.SetInt("SNIPER_02", 1);         // por si me cambian de arma esto sigue activado
		PlayerPrefs.SetInt("sniper_02_first", 1);
		PlayerPrefs.SetInt("shop2n", 4);
	}

	void yes_m1_buy()
	{
		// Writes WEAPON_03 and state 4 for slot 3, then refreshes the armoury like the MSBS
		// purchase.
		but_weapon_m1.interactable = false;
		price_m1.text = purchased_texto[LANGUAGE].ToString();
		PlayerPrefs.SetInt("comprador", 1);
		PlayerPrefs.SetInt("warning_weapons", 1);
		but_weapon_m1.interactable = false;

		Debug.Log("comprada M1");


		glows_items[6].SetBool("glow_item", true);
		Panel_item_bought.SetActive(false);
		Invoke("bought_off_glow", 0.5f);

		Invoke("disappear_weapon_m1", 1f);

		PlayerPrefs.SetInt("WEAPON_03", 1);         // por si me cambian de arma esto sigue activado
		PlayerPrefs.SetInt("shop3n", 4);
		// bonus_m1_1st is 0 only before the first M1 purchase, so BONUS6 and warning_daily are
		// granted once, however many times this runs.
		if (PlayerPrefs.GetInt("bonus_m1_1st") == 0)
		{
			PlayerPrefs.SetInt("BONUS6", 1);    //  si nunca la ha comprado le doy un bonus y muestro su presentación
			PlayerPrefs.SetInt("bonus_m1_1st", 1);
			PlayerPrefs.SetInt("warning_daily", 1);
		}

		menu_refresh_weapons.SendMessage("set_weapon_by_playerprefs");
	}

	void yes_sn_m1_buy()
	{
		// Writes SNIPER_03 and its first-time flag and sets slot 4 to state 4; the card is hidden
		// after one second.
		but_sniper_m1.interactable = false;
		price_sn_m1.text = purchased_texto[LANGUAGE].ToString();
		PlayerPrefs.SetInt("comprador", 1);
		PlayerPrefs.SetInt("warning_weapons", 1);
		but_sniper_m1.interactable = false;

		Debug.Log("comprada Sniper SPAS");

		glows_items[7].SetBool("glow_item", true);
		Panel_item_bought.SetActive(false);
		Invoke("bought_off_glow", 0.5f);

		Invoke("disappear_sniper_m1", 1f);


		PlayerPrefs.SetInt("SNIPER_03", 1);         // por si me cambian de arma esto sigue activado
		PlayerPrefs.SetInt("sniper_03_first", 1);
		PlayerPrefs.SetInt("shop4n", 4);
	}




	// ---------------------------------------------------------------------------------

	// money purchased desde IAPhandler
	public void money_purchased()
	{

	}

	// COMRPAS  shop
	void money_bought()
	{
		// Each *_bought method opens the panel, records item_to_buy for YES_BUY_ITEM, shows only
		// its own icon and fills the four texts. No reward is given until YES is pressed.
		Panel_item_bought.SetActive(true);
		item_to_buy = 0;  // 0 = money
		disable_bought_icons();
		bought_icon[0].SetActive(true);
		item_bought_titles_small.text = money_small[LANGUAGE].ToString();
		item_bought_titles_big.text = money_big[LANGUAGE].ToString();
		item_bought_you_get_big.text = money_get_n[LANGUAGE].ToString();
		item_bought_get_explain_big.text = money_get_type[LANGUAGE].ToString();

		// Only the money, gold and treasure panels disable their card button here; the weapon
		// buttons are disabled when YES is pressed.
		but_money.interactable = false;

	}
	void gold_bought()
	{
		Panel_item_bought.SetActive(true);
		item_to_buy = 1;
		disable_bought_icons();
		bought_icon[1].SetActive(true);
		item_bought_titles_small.text = gold_small[LANGUAGE].ToString();
		item_bought_titles_big.text = gold_big[LANGUAGE].ToString();
		// Built from reward_GOLD, so the panel follows the numeric field, unlike the fixed money
		// text.
		item_bought_you_get_big.text = "" + reward_GOLD;
		item_bought_get_explain_big.text = gold_get_type[LANGUAGE].ToString();
		but_gold.interactable = false;

	}
	void treasure_bought()
	{
		Panel_item_bought.SetActive(true);
		item_to_buy = 2;
		disable_bought_icons();
		bought_icon[2].SetActive(true);
		item_bought_titles_small.text = treasure_small[LANGUAGE].ToString();
		item_bought_titles_big.text = treasure_big[LANGUAGE].ToString();
		item_bought_you_get_big.text = "" + reward_TREASURE;
		item_bought_get_explain_big.text =  gold_get_type[LANGUAGE].ToString();
		but_treasure.interactable = false;

	}
	void sn_spas_bought()
	{
		Panel_item_bought.SetActive(true);
		item_to_buy = 3;
		disable_bought_icons();
		bought_icon[3].SetActive(true);
		// The weapon panels put the GET IT / RIGHT NOW pair in the titles and the weapon name in
		// the big reward lines.
		item_bought_titles_small.text = msbs_m1_get[LANGUAGE].ToString();
		item_bought_titles_big.text = msbs_m1_get_type[LANGUAGE].ToString();
		item_bought_you_get_big.text = spas_scope_get_n_1[LANGUAGE];
		item_bought_get_explain_big.text = spas_scope_get_n_2[LANGUAGE];

	}
	void msbs_bought()
	{
		Panel_item_bought.SetActive(true);
		item_to_buy = 4;
		disable_bought_icons();
		bought_icon[4].SetActive(true);
		item_bought_titles_small.text = msbs_m1_get[LANGUAGE].ToString();
		item_bought_titles_big.text = msbs_m1_get_type[LANGUAGE].ToString();
		item_bought_you_get_big.text = msbs_small[LANGUAGE].ToString();
		item_bought_get_explain_big.text = msbs_big[LANGUAGE].ToString();

	}
	void sn_msbs_bought()
	{
		Panel_item_bought.SetActive(true);
		item_to_buy = 5;
		disable_bought_icons();
		bought_icon[5].SetActive(true);
		item_bought_titles_small.text = msbs_m1_get[LANGUAGE].ToString();
		item_bought_titles_big.text = msbs_m1_get_type[LANGUAGE].ToString();
		item_bought_you_get_big.text = msbs_scope_get_n_1[LANGUAGE];
		item_bought_get_explain_big.text = spas_scope_get_n_2[LANGUAGE];

	}
	void m1_bought()
	{
		Panel_item_bought.SetActive(true);
		item_to_buy = 6;
		disable_bought_icons();
		bought_icon[6].SetActive(true);
		item_bought_titles_small.text = msbs_m1_get[LANGUAGE].ToString();
		item_bought_titles_big.text = msbs_m1_get_type[LANGUAGE].ToString();
		item_bought_you_get_big.text = m1_small[LANGUAGE].ToString();
		item_bought_get_explain_big.text = m1_big[LANGUAGE].ToString();

	}
	void sn_m1_bought()
	{
		Panel_item_bought.SetActive(true);
		item_to_buy = 7;
		disable_bought_icons();
		bought_icon[7].SetActive(true);
		item_bought_titles_small.text = msbs_m1_get[LANGUAGE].ToString();
		item_bought_titles_big.text = msbs_m1_get_type[LANGUAGE].ToString();
		item_bought_you_get_big.text = m1_scope_get_n_1[LANGUAGE];
		item_bought_get_explain_big.text = spas_scope_get_n_2[LANGUAGE];

	}
	void disable_bought_icons()
	{
		// Assumes bought_icon holds at least eight entries, one per item_to_buy value.
		for (int i = 0; i < 8; i++) { bought_icon[i].SetActive(false); }
	}



	void bought_off_glow()
	{
		Debug.Log("item to buy en bought OFF glow = " + item_to_buy);
		// Uses item_to_buy at the moment the Invoke fires, not when it was scheduled, so it turns
		// off the glow of whichever item was last selected.
		glows_items[item_to_buy].SetBool("glow_item", false);

	}


	/// <summary>
	/// Called by the panel's YES button. It acts only on the item_to_buy recorded by the last
	/// *_bought call; a value outside 0 to 7 does nothing.
	/// </summary>
	public void YES_BUY_ITEM()
	{
		Debug.Log("item to buy en YES_BUY_ITEM = " + item_to_buy);

		if (item_to_buy == 0)
		{
			// Each branch glows the card, closes the panel and schedules the glow off after 1 s,
			// then applies the reward through the matching yes_*_buy method.
			glows_items[0].SetBool("glow_item",true);
			Panel_item_bought.SetActive(false);
			Invoke("bought_off_glow", 1f);

			yes_money_buy();
		}
		if (item_to_buy == 1)
		{
			glows_items[1].SetBool("glow_item", true);
			Panel_item_bought.SetActive(false);
			Invoke("bought_off_glow", 1f);

			yes_gold_buy();
		}
		if (item_to_buy == 2)
		{
			glows_items[2].SetBool("glow_item", true);
			Panel_item_bought.SetActive(false);
			Invoke("bought_off_glow", 1f);
			yes_treasure_buy();
		}
		if (item_to_buy == 3)
		{
			glows_items[3].SetBool("glow_item", true);
			Panel_item_bought.SetActive(false);
			Invoke("bought_off_glow", 1f);

			yes_sn_spas_buy();
		}
		if (item_to_buy == 4)
		{
			glows_items[4].SetBool("glow_item", true);
			Panel_item_bought.SetActive(false);
			Invoke("bought_off_glow", 1f);

			yes_msbs_buy();
		}
		if (item_to_buy == 5)
		{
			glows_items[5].SetBool("glow_item", true);
			Panel_item_bought.SetActive(false);
			Invoke("bought_off_glow", 1f);

			yes_sn_msbs_buy();
		}
		if (item_to_buy == 6)
		{
			glows_items[6].SetBool("glow_item", true);
			Panel_item_bought.SetActive(false);
			Invoke("bought_off_glow", 1f);

			yes_m1_buy();
		}
		if (item_to_buy == 7)
		{
			glows_items[7].SetBool("glow_item", true);
			Panel_item_bought.SetActive(false);
			Invoke("bought_off_glow", 1f);

			yes_sn_m1_buy();
		}

	}


	/// <summary>
	/// Both nav glows are switched off by Invoke strings with these exact names, so they must not
	/// be renamed.
	/// </summary>
	void money_bought_off_glow() { glow_money_nav.SetBool("item_glow_on", false); }
	void gold_bought_off_glow() { glow_gold_nav.SetBool("item_glow_on", false); }


}
