/*
 * Runs the start screen. On load it reads the connection state, the stored purchase flag and the
 * system language, saves default bindings on first launch, and fills the instruction texts. Each
 * frame it waits for an interstitial ad to close or time out (or for 3 s in the full version),
 * then shows both canvases. It accepts fire input 5 s later, and a press fades black_L in for 1.2
 * s before loading MAIN_MENU_VR.
 */
using System;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class start_manager : MonoBehaviour {
	KeyCode keycodeResult;
	string fire_joy;

	bool can_start;
	bool pushed;
	float start_counter, fade_counter;
	float trans;
	Color A = Color.white;
	Color B = Color.red;
	Color C = Color.white;

	public Image black_L;
	public Text[] start_text;
	public Text version;
	public GameObject canvas_left;
	public GameObject canvas_right;

	bool internet_on;

	string[] sit_text = { "PLEASE, SIT  DOWN", "POR  FAVOR, TOMA  ASIENTO", "1- BITTE SETZEN SIE SICH", "1- S'IL VOUS PLAÎT ASSEYEZ VOUS", "1- SI PREGA DI SEDERSI" };
	string[] wear_text = { "BEFORE  WEARING  YOUR  VR  HEADSET", "ANTES  DE  PONERTE  TUS  GAFAS  VR", "2- SIE  DAS  VR-HEADSET  AUFSETZEN", "2- METTEZ  VOTRE  CASQUE  VR", "2- INDOSSA  IL  VISORE  VR" };
	string[] press_text = { "TAP TO START", "TOCA LA PANTALLA", "TIPPE AUF DEN BILDSCHIRM", "APPUYEZ SUR L'ÉCRAN", "TOCCA LO SCHERMO" };
	string[] tap_text = { "Bluetooth Controller:\nPRESS ACTION BUTTON", "Controlador Bluetooth:\nPULSA EL BOTÓN \"ACCIÓN\"", "Bluetooth Controller:\nDRÜCKEN SIE DIE TASTE \"AKTION\"", "Contrôleur de bluetooth:\nAPPUYER SUR LE BOUTON \"ACTION\"", "Bluetooth Controller:\nPREMA IL PULSANTE DI \"AZIONE\"" };
	int LANGUAGE, LANG_start;
	bool SHOW_MESSAGES;

	public Text dino_comprado;
	public Text check_progress;
	public Text internet_ready;

	public static int PURCHASED;   // 0 = FULL VERSION    //   3 = SHOW ADS

	public const string COINS_BOOST = "dino_vr_open_key";

	//adverisements
	bool ad_loaded, ad_is_open, ad_closed, ad_was_closed, ad_was_loaded;
	float ad_counter;
	public Image ad_loading_bar;
	public Image ad_load_back_bar;

	/// <summary>
	/// These ad callbacks only set flags, and Update reads them on its next frame.
	/// </summary>
	void OnInterstisialsOpen() { ad_is_open = true; }

	void OnInterstisialsClosed() { ad_closed = true; }

	void OnInterstisialsLoaded() { ad_loaded = true; }

	static int checks;

	void Start() {
		// Reachability is checked only here, so a connection gained later never lets Update run.
		if (Application.internetReachability == NetworkReachability.NotReachable){ 
            internet_ready.color = B;internet_ready.gameObject.SetActive(true);}
		else{
            internet_on = true;}


		// PURCHASED is static and reset on each load, so the stored purchase is read again every
		// time.
		PURCHASED = 3;

		if (PlayerPrefs.GetInt("Purchased") == 1) { PURCHASED = 0; }

		if (PURCHASED == 3) { 
			GoogleMobileAd.OnInterstitialLoaded += OnInterstisialsLoaded;
			GoogleMobileAd.OnInterstitialOpened += OnInterstisialsOpen;
			GoogleMobileAd.OnInterstitialClosed += OnInterstisialsClosed;
			GoogleMobileAd.LoadInterstitialAd(); GoogleMobileAd.ShowInterstitialAd();
		}

		dino_comprado.gameObject.SetActive(false); check_progress.gameObject.SetActive(false);

		// Other languages leave LANG_start at 0, which selects English; indices 0 to 4 follow the
		// order of the text arrays.
		if (Application.systemLanguage == SystemLanguage.English) { LANG_start = 0; }
		if (Application.systemLanguage == SystemLanguage.Spanish) { LANG_start = 1; }
		if (Application.systemLanguage == SystemLanguage.German) { LANG_start = 2; }
		if (Application.systemLanguage == SystemLanguage.French) { LANG_start = 3; }
		if (Application.systemLanguage == SystemLanguage.Italian) { LANG_start = 4; }

		// GetString returns an empty string for a missing key, so this block runs only while no
		// gamepad binding is stored.
		if (PlayerPrefs.GetString("GAMEPAD_fire") == String.Empty)
		{
			PlayerPrefs.SetString("GAMEPAD_fire", "J1_B0");
			PlayerPrefs.SetInt("GAMEPAD_fire_id", 17);
			PlayerPrefs.SetString("KEY_fire", "Joystick1Button2");
			PlayerPrefs.SetInt("KEY_fire_id", 0);
			PlayerPrefs.SetInt("CurrentPlayer", 1);
			// Only index 0 or 1 is stored as the language; a German, French or Italian system
			// stores 0.
			if (LANG_start < 2) { LANGUAGE = LANG_start; }
			else{ LANGUAGE = 0;}
			PlayerPrefs.SetInt("LANGUAGE", LANGUAGE);
		}



		keycodeResult = (KeyCode)Enum.Parse(typeof(KeyCode), PlayerPrefs.GetString("KEY_fire"));
		fire_joy = PlayerPrefs.GetString("GAMEPAD_fire");

		// Each message goes into two consecutive Text slots, so start_text needs at least eight
		// entries.
		start_text[0].text = sit_text[LANG_start];start_text[1].text = sit_text[LANG_start];
		start_text[2].text = wear_text[LANG_start];start_text[3].text = wear_text[LANG_start];
		start_text[4].text = press_text[LANG_start];start_text[5].text = press_text[LANG_start];
		start_text[6].text = tap_text[LANG_start];start_text[7].text = tap_text[LANG_start];
	}

	// Update is called once per frame
	void Update () {
		if (!internet_on){return;}

		if (PURCHASED == 3) {
			ad_counter += Time.deltaTime;		
			//show loading ad
			if (!ad_was_closed && ad_counter > 5f){ad_loading_bar.rectTransform.localScale = new Vector2((ad_counter-5f)/1.2f, 1f);}
			// From 5 s until the ad closes, the loading bar's x scale is (ad_counter-5)/1.2, for
			// example 0.5 at 5.6 s and 1 at 6.2 s.
			if (!ad_was_closed && !ad_is_open && ad_counter > 5f){ad_loading_bar.gameObject.SetActive(true);ad_load_back_bar.gameObject.SetActive(true);}
			// Setting ad_is_open here stops the line above from showing the bars again, and
			// ad_was_loaded makes this run once.
			if (!ad_was_loaded && ad_loaded && ad_counter > 5.2f){ad_loading_bar.gameObject.SetActive(false);ad_load_back_bar.gameObject.SetActive(false);ad_is_open = true;ad_was_loaded = true;}
			//open passed add time
			if (ad_counter > 25f && !ad_loaded && !ad_was_closed){canvas_left.SetActive(true);canvas_right.SetActive(true);ad_loading_bar.gameObject.SetActive(false);ad_load_back_bar.gameObject.SetActive(false);ad_closed = true;}

			// ad_closed is set by the close callback or by the 25 s timeout above and never
			// cleared, so start_counter keeps counting; the canvases are enabled on the first such
			// frame, while start_counter is still 0.
			if (ad_closed) { 
				ad_is_open = false;ad_was_closed = true;
				if (start_counter == 0){canvas_left.SetActive(true);canvas_right.SetActive(true);}
				start_counter += Time.deltaTime;
			}
		} else {
			ad_counter += Time.deltaTime;
			if (ad_counter > 3f){start_counter += Time.deltaTime;if (!SHOW_MESSAGES){canvas_left.SetActive(true);canvas_right.SetActive(true);SHOW_MESSAGES = true;}}
		}


		// In the full version this happens at about 8 s, which is 3 s of waiting plus 5 s.
		if (start_counter > 5f) { can_start = true; }


		//start sequence
		if (pushed) {
			fade_counter += Time.deltaTime;trans += Time.deltaTime;A.a = trans;black_L.color = A;
			if (fade_counter > 1.2f) {
				Start_main_menu();
			}
		}

		if (can_start) {
			      // fire_joy must name an axis defined in the input settings, or GetAxis throws.
			      // The fade starts on the next frame because pushed is checked above.
			      if (Input.GetButton("Mouse 0") || Input.GetAxis(fire_joy) > 0.1f || Input.GetKey(keycodeResult)) {
				pushed = true;
			      }
		}
	}

    public void Start_main_menu(){
        SceneManager.LoadScene("MAIN_MENU_VR");
    }
}
