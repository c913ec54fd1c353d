/*
 * Shows the stored upgrade levels of one weapon on three matching panels. Awake reads the language
 * once and writes the translated weapon type and the four stat captions. Each time the object is
 * enabled, Refresh_W2_UPG hides every level pip and then relights them from the PlayerPrefs keys
 * W2U1 to W2U4. For each level it also writes the matching value text, and it saves the English
 * value string under W2U1_value to W2U4_value.
 */
using UnityEngine;
using UnityEngine.UI;

public class Upgrades_FAKE : MonoBehaviour
{

	public Text power_text;
	public Text ammo_text;
	public Text reload_text;
	public Text magazine_text;

	public Text power2_text;
	public Text ammo2_text;
	public Text reload2_text;
	public Text magazine2_text;

	public Text power3_text;
	public Text ammo3_text;
	public Text reload3_text;
	public Text magazine3_text;

	/// <summary>
	/// Level pips for the first panel, one array per upgrade. Pip k is lit when the stored level is
	/// greater than k, so level 2 lights pips 0 and 1 and level 3 lights all three. Each array
	/// needs at least three entries because W2_UPG_Clear always touches indices 0 to 2.
	/// </summary>
	public GameObject[] W2U1_trilev_on;
	public GameObject[] W2U2_trilev_on;
	public GameObject[] W2U3_trilev_on;
	public GameObject[] W2U4_trilev_on;
	/// <summary>
	/// Value labels for the first panel. Slot i receives the text for upgrade i+1, so slot 0 gets
	/// the W2U1 table and slot 3 gets the W2U4 table.
	/// </summary>
	public Text[] W2_UPG_text;

	/// <summary>
	/// These arrays mirror the first panel's arrays for the second panel and follow the same index
	/// rules.
	/// </summary>
	public GameObject[] W2U1_trilev_onb;
	public GameObject[] W2U2_trilev_onb;
	public GameObject[] W2U3_trilev_onb;
	public GameObject[] W2U4_trilev_onb;
	public Text[] W2_UPG_textb;

	/// <summary>
	/// This third copy mirrors the first panel's arrays and is filled by the same stored levels.
	/// </summary>
	public GameObject[] W2U1_trilev_onc;
	public GameObject[] W2U2_trilev_onc;
	public GameObject[] W2U3_trilev_onc;
	public GameObject[] W2U4_trilev_onc;
	public Text[] W2_UPG_textc;

	/// <summary>
	/// In W2_Set_UPG_level, 0 picks the English tables and any other value picks the Spanish ones.
	/// Awake indexes two-entry caption arrays with this value, so only 0 and 1 work.
	/// </summary>
	private int LANGUAGE;

	public Text tipo;
	public Text tipo2;
	public Text tipo3;
	/// <summary>
	/// Display tables indexed by a stored upgrade level, which must be between 0 and 3. W2U1 has no
	/// Spanish version, so its x-values are shown in both languages.
	/// </summary>
	private string[] W2U1 = new string[] { "x1", "x2", "x3", "x4" };
	private string[] W2U2 = new string[] { "100 BULLETS", "150 BULLETS", "200 BULLETS", "300 BULLETS" };
	private string[] W2U3 = new string[] { "1 SEC", "0.7 SEC", "0.5 SEC", "0.2 SEC" };
	private string[] W2U4 = new string[] { "5 BULLETS", "7 BULLETS", "9 BULLETS", "11 BULLETS" };

	private string[] W2U2_esp = new string[] { "100 BALAS", "150 BALAS", "200 BALAS", "300 BALAS" };
	private string[] W2U3_esp = new string[] { "1 SEG", "0.7 SEG", "0.5 SEG", "0.2 SEG" };
	private string[] W2U4_esp = new string[] { "5 BALAS", "7 BALAS", "9 BALAS", "11 BALAS" };

	private string[] power = new string[] { "FIREPOWER", "POTENCIA DE FUEGO" };
	private string[] ammo = new string[] { "AVAILABLE AMMO", "MUNICIÓN DISPONIBLE" };
	private string[] reload = new string[] { "RELOAD SPEED", "VELOCIDAD DE RECARGA" };
	private string[] magazine = new string[] { "MAGAZINE CAPACITY", "CAPACIDAD CARGADOR" };
	private string[] msbs = new string[] { "SEMI-AUTOMATIC RIFLE", "RIFLE SEMIAUTOMÁTICO" };

	/// <summary>
	/// Awake runs once for the lifetime of the component. A language change made later is not
	/// picked up by these captions or by LANGUAGE.
	/// </summary>
	private void Awake()
	{
		LANGUAGE = LANGUAGE = PlayerPrefs.GetInt("LANGUAGE");
		tipo.text = msbs[LANGUAGE].ToString();
		tipo2.text = msbs[LANGUAGE].ToString();
		tipo3.text = msbs[LANGUAGE].ToString();

		power_text.text = power[LANGUAGE].ToString();
		ammo_text.text = ammo[LANGUAGE].ToString();
		reload_text.text = reload[LANGUAGE].ToString();
		magazine_text.text = magazine[LANGUAGE].ToString();

		power2_text.text = power[LANGUAGE].ToString();
		ammo2_text.text = ammo[LANGUAGE].ToString();
		reload2_text.text = reload[LANGUAGE].ToString();
		magazine2_text.text = magazine[LANGUAGE].ToString();

		power3_text.text = power[LANGUAGE].ToString();
		ammo3_text.text = ammo[LANGUAGE].ToString();
		reload3_text.text = reload[LANGUAGE].ToString();
		magazine3_text.text = magazine[LANGUAGE].ToString();



	}


	/// <summary>
	/// Unity calls Awake before the first OnEnable, so LANGUAGE is already set when the values are
	/// refreshed here.
	/// </summary>
	void OnEnable()
	{
		Refresh_W2_UPG();

	}

	/// <summary>
	/// The clear step must come first because W2_Set_UPG_level only turns pips on. Without it, a
	/// lower level would keep the pips from an earlier refresh lit.
	/// </summary>
	public void Refresh_W2_UPG()
	{
		W2_UPG_Clear();
		W2_Set_UPG_level();

	}

	public void W2U1_UP()
	{


	}

	public void W2U2_UP()
	{


	}

	public void W2U3_UP()
	{


	}

	public void W2U4_UP()
	{


	}

	/// <summary>
	/// Hides pips 0 to 2 in all twelve pip arrays across the three panels.
	/// </summary>
	private void W2_UPG_Clear()
	{
		for (int k = 0; k < 3; k++)
		{
			W2U1_trilev_on[k].SetActive(false);
		}
		for (int k = 0; k < 3; k++)
		{
			W2U2_trilev_on[k].SetActive(false);
		}
		for (int k = 0; k < 3; k++)
		{
			W2U3_trilev_on[k].SetActive(false);
		}
		for (int k = 0; k < 3; k++)
		{
			W2U4_trilev_on[k].SetActive(false);
		}
		for (int k = 0; k < 3; k++)
		{
			W2U1_trilev_onb[k].SetActive(false);
		}
		for (int k = 0; k < 3; k++)
		{
			W2U2_trilev_onb[k].SetActive(false);
		}
		for (int k = 0; k < 3; k++)
		{
			W2U3_trilev_onb[k].SetActive(false);
		}
		for (int k = 0; k < 3; k++)
		{
			W2U4_trilev_onb[k].SetActive(false);
		}
		for (int k = 0; k < 3; k++)
		{
			W2U1_trilev_onc[k].SetActive(false);
		}
		for (int k = 0; k < 3; k++)
		{
			W2U2_trilev_onc[k].SetActive(false);
		}
		for (int k = 0; k < 3; k++)
		{
			W2U3_trilev_onc[k].SetActive(false);
		}
		for (int k = 0; k < 3; k++)
		{
			W2U4_trilev_onc[k].SetActive(false);
		}
	}

	/// <summary>
	/// Each level comes from PlayerPrefs.GetInt, which returns 0 for a missing key. At level 0 no
	/// pips light and the first table entry is shown.
	/// </summary>
	private void W2_Set_UPG_level()
	{
		for (int k = 0; k < PlayerPrefs.GetInt("W2U1"); k++)
		{
			W2U1_trilev_on[k].SetActive(true);
		}
		W2_UPG_text[0].text = W2U1[PlayerPrefs.GetInt("W2U1")];
		// The saved string always comes from the English table. For example, W2U3 at level 2 saves
		// "0.5 SEC" even when the label shows "0.5 SEG".
		PlayerPrefs.SetString("W2U1_value", W2U1[PlayerPrefs.GetInt("W2U1")].ToString());

		for (int k = 0; k < PlayerPrefs.GetInt("W2U2"); k++)
		{
			W2U2_trilev_on[k].SetActive(true);
		}
		if (LANGUAGE == 0)
		{
			W2_UPG_text[1].text = W2U2[PlayerPrefs.GetInt("W2U2")];
		}
		else
		{
			W2_UPG_text[1].text = W2U2_esp[PlayerPrefs.GetInt("W2U2")];
		}
		PlayerPrefs.SetString("W2U2_value", W2U2[PlayerPrefs.GetInt("W2U2")].ToString());

		for (int k = 0; k < PlayerPrefs.GetInt("W2U3"); k++)
		{
			W2U3_trilev_on[k].SetActive(true);
		}

		if (LANGUAGE == 0)
		{
			W2_UPG_text[2].text = W2U3[PlayerPrefs.GetInt("W2U3")];
		}
		else
		{
			W2_UPG_text[2].text = W2U3_esp[PlayerPrefs.GetInt("W2U3")];
		}
		PlayerPrefs.SetString("W2U3_value", W2U3[PlayerPrefs.GetInt("W2U3")].ToString());

		for (int k = 0; k < PlayerPrefs.GetInt("W2U4"); k++)
		{
			W2U4_trilev_on[k].SetActive(true);
		}
		if (LANGUAGE == 0)
		{
			W2_UPG_text[3].text = W2U4[PlayerPrefs.GetInt("W2U4")];
		}
		else
		{
			W2_UPG_text[3].text = W2U4_esp[PlayerPrefs.GetInt("W2U4")];
		}
		PlayerPrefs.SetString("W2U4_value", W2U4[PlayerPrefs.GetInt("W2U4")].ToString());

		// The second and third panels repeat the same levels and texts but save no PlayerPrefs
		// values.
		for (int k = 0; k < PlayerPrefs.GetInt("W2U1"); k++)
		{
			W2U1_trilev_onb[k].SetActive(true);
		}
		W2_UPG_textb[0].text = W2U1[PlayerPrefs.GetInt("W2U1")];

		for (int k = 0; k < PlayerPrefs.GetInt("W2U2"); k++)
		{
			W2U2_trilev_onb[k].SetActive(true);
		}

		W2_UPG_textb[1].text = (LANGUAGE == 0 ? W2U2 : W2U2_esp)[PlayerPrefs.GetInt("W2U2")];

		for (int k = 0; k < PlayerPrefs.GetInt("W2U3"); k++)
		{
			W2U3_trilev_onb[k].SetActive(true);
		}
		W2_UPG_textb[2].text = (LANGUAGE == 0 ? W2U3 : W2U3_esp)[PlayerPrefs.GetInt("W2U3")];

		for (int k = 0; k < PlayerPrefs.GetInt("W2U4"); k++)
		{
			W2U4_trilev_onb[k].SetActive(true);
		}
		W2_UPG_textb[3].text = (LANGUAGE == 0 ? W2U4 : W2U4_esp)[PlayerPrefs.GetInt("W2U4")];

		for (int k = 0; k < PlayerPrefs.GetInt("W2U1"); k++)
		{
			W2U1_trilev_onc[k].SetActive(true);
		}
		W2_UPG_textc[0].text = W2U1[PlayerPrefs.GetInt("W2U1")];

		for (int k = 0; k < PlayerPrefs.GetInt("W2U2"); k++)
		{
			W2U2_trilev_onc[k].SetActive(true);
		}

		W2_UPG_textc[1].text = (LANGUAGE == 0 ? W2U2 : W2U2_esp)[PlayerPrefs.GetInt("W2U2")];

		for (int k = 0; k < PlayerPrefs.GetInt("W2U3"); k++)
		{
			W2U3_trilev_onc[k].SetActive(true);
		}

		W2_UPG_textc[2].text = (LANGUAGE == 0 ? W2U3 : W2U3_esp)[PlayerPrefs.GetInt("W2U3")];

		for (int k = 0; k < PlayerPrefs.GetInt("W2U4"); k++)
		{
			W2U4_trilev_onc[k].SetActive(true);
		}

		W2_UPG_textc[3].text = (LANGUAGE == 0 ? W2U4 : W2U4_esp)[PlayerPrefs.GetInt("W2U4")];
	}





}// class
