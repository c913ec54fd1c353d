/*
 * Shows the stored upgrade levels of a second weapon on two matching panels, using the keys W3U1
 * to W3U4. Awake sets the translated type name and the stat captions once. Each time the object is
 * enabled, Refresh_W3_UPG clears all level pips and then relights them from the stored levels. It
 * also fills the value labels and saves the English value strings under W3U1_value to W3U4_value.
 */
using UnityEngine;
using UnityEngine.UI;

public class Upgrades_FAKE_M1 : MonoBehaviour
{

	public Text power_text;
	public Text ammo_text;
	public Text reload_text;
	public Text magazine_text;

	public Text power2_text;
	public Text ammo2_text;
	public Text reload2_text;
	public Text magazine2_text;



	/// <summary>
	/// Pip arrays for the first panel. Although the names start with W2, they are driven by the W3
	/// keys. Each array needs at least three entries because the clear loop always reaches index 2.
	/// </summary>
	public GameObject[] W2U1_trilev_on;
	public GameObject[] W2U2_trilev_on;
	public GameObject[] W2U3_trilev_on;
	public GameObject[] W2U4_trilev_on;
	/// <summary>
	/// Slot i shows the value for stored key W3U(i+1).
	/// </summary>
	public Text[] W2_UPG_text;


	public GameObject[] W2U1_trilev_onb;
	public GameObject[] W2U2_trilev_onb;
	public GameObject[] W2U3_trilev_onb;
	public GameObject[] W2U4_trilev_onb;
	public Text[] W2_UPG_textb;

	/// <summary>
	/// In the value lookups, 0 picks the English tables and other values pick the Spanish ones. The
	/// two-entry caption arrays limit this value to 0 or 1.
	/// </summary>
	private int LANGUAGE;

	public Text tipo;
	public Text tipo2;
	/// <summary>
	/// Tables indexed by stored level 0 to 3. For example, W3U2 at level 1 shows "600 BULLETS" in
	/// English or "600 BALAS" in Spanish.
	/// </summary>
	private string[] W2U1 = new string[] { "x1", "x2", "x3", "x4" };
	private string[] W2U2 = new string[] { "400 BULLETS", "600 BULLETS", "1000 BULLETS", "1200 BULLETS" };
	private string[] W2U3 = new string[] { "0.8 SEC", "0.6 SEC", "0.4 SEC", "0.2 SEC" };
	private string[] W2U4 = new string[] { "20 BULLETS", "26 BULLETS", "32 BULLETS", "40 BULLETS" };

	private string[] W2U2_esp = new string[] { "400 BALAS", "600 BALAS", "1000 BALAS", "1200 BALAS" };
	private string[] W2U3_esp = new string[] { "0.8 SEG", "0.6 SEG", "0.4 SEG", "0.2 SEG" };
	private string[] W2U4_esp = new string[] { "20 BALAS", "26 BALAS", "32 BALAS", "40 BALAS" };

	private string[] power = new string[] { "FIREPOWER", "POTENCIA DE FUEGO" };
	private string[] ammo = new string[] { "AVAILABLE AMMO", "MUNICIÓN DISPONIBLE" };
	private string[] reload = new string[] { "RELOAD SPEED", "VELOCIDAD DE RECARGA" };
	private string[] magazine = new string[] { "MAGAZINE CAPACITY", "CAPACIDAD CARGADOR" };
	private string[] msbs = new string[] { "AUTOMATIC RIFLE", "RIFLE AUTOMÁTICO" };

	private void Awake()
	{
		LANGUAGE = LANGUAGE = PlayerPrefs.GetInt("LANGUAGE");
		tipo.text = msbs[LANGUAGE].ToString();
		tipo2.text = msbs[LANGUAGE].ToString();

		power_text.text = power[LANGUAGE].ToString();
		ammo_text.text = ammo[LANGUAGE].ToString();
		reload_text.text = reload[LANGUAGE].ToString();
		magazine_text.text = magazine[LANGUAGE].ToString();

		power2_text.text = power[LANGUAGE].ToString();
		ammo2_text.text = ammo[LANGUAGE].ToString();
		reload2_text.text = reload[LANGUAGE].ToString();
		magazine2_text.text = magazine[LANGUAGE].ToString();


	}


	/// <summary>
	/// Awake has already set LANGUAGE before Unity's first OnEnable call, so the refresh uses the
	/// right tables.
	/// </summary>
	void OnEnable()
	{
		Refresh_W3_UPG();

	}

	/// <summary>
	/// Clearing must come before setting because the set step only switches pips on.
	/// </summary>
	public void Refresh_W3_UPG()
	{
		W2_UPG_Clear();
		W2_Set_UPG_level();
	}

	public void W3U1_UP()
	{


	}

	public void W3U2_UP()
	{


	}

	public void W3U3_UP()
	{


	}

	public void W3U4_UP()
	{


	}

	/// <summary>
	/// Hides pips 0 to 2 in each of the eight pip arrays.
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

	}

	/// <summary>
	/// Each loop lights as many pips as the stored level, which is 0 when the key is absent. The
	/// same level then indexes a four-entry table, so levels above 3 have no text.
	/// </summary>
	private void W2_Set_UPG_level()
	{
		for (int k = 0; k < PlayerPrefs.GetInt("W3U1"); k++)
		{
			W2U1_trilev_on[k].SetActive(true);
		}
		W2_UPG_text[0].text = W2U1[PlayerPrefs.GetInt("W3U1")];
		// The saved value always comes from the English table, whatever the display language.
		PlayerPrefs.SetString("W3U1_value", W2U1[PlayerPrefs.GetInt("W3U1")].ToString());

		for (int k = 0; k < PlayerPrefs.GetInt("W3U2"); k++)
		{
			W2U2_trilev_on[k].SetActive(true);
		}
		if (LANGUAGE == 0)
		{
			W2_UPG_text[1].text = W2U2[PlayerPrefs.GetInt("W3U2")];
		}
		else
		{
			W2_UPG_text[1].text = W2U2_esp[PlayerPrefs.GetInt("W3U2")];
		}
		PlayerPrefs.SetString("W3U2_value", W2U2[PlayerPrefs.GetInt("W3U2")].ToString());

		for (int k = 0; k < PlayerPrefs.GetInt("W3U3"); k++)
		{
			W2U3_trilev_on[k].SetActive(true);
		}

		if (LANGUAGE == 0)
		{
			W2_UPG_text[2].text = W2U3[PlayerPrefs.GetInt("W3U3")];
		}
		else
		{
			W2_UPG_text[2].text = W2U3_esp[PlayerPrefs.GetInt("W3U3")];
		}

		PlayerPrefs.SetString("W3U3_value", W2U3[PlayerPrefs.GetInt("W3U3")].ToString());

		for (int k = 0; k < PlayerPrefs.GetInt("W3U4"); k++)
		{
			W2U4_trilev_on[k].SetActive(true);
		}
		if (LANGUAGE == 0)
		{
			W2_UPG_text[3].text = W2U4[PlayerPrefs.GetInt("W3U4")];
		}
		else
		{
			W2_UPG_text[3].text = W2U4_esp[PlayerPrefs.GetInt("W3U4")];
		}
		PlayerPrefs.SetString("W3U4_value", W2U4[PlayerPrefs.GetInt("W3U4")].ToString());

		// The second panel repeats the same levels and texts and saves nothing.
		for (int k = 0; k < PlayerPrefs.GetInt("W3U1"); k++)
		{
			W2U1_trilev_onb[k].SetActive(true);
		}
		W2_UPG_textb[0].text = W2U1[PlayerPrefs.GetInt("W3U1")];

		for (int k = 0; k < PlayerPrefs.GetInt("W3U2"); k++)
		{
			W2U2_trilev_onb[k].SetActive(true);
		}

		W2_UPG_textb[1].text = (LANGUAGE == 0 ? W2U2 : W2U2_esp)[PlayerPrefs.GetInt("W3U2")];

		for (int k = 0; k < PlayerPrefs.GetInt("W3U3"); k++)
		{
			W2U3_trilev_onb[k].SetActive(true);
		}

		W2_UPG_textb[2].text = (LANGUAGE == 0 ? W2U3 : W2U3_esp)[PlayerPrefs.GetInt("W3U3")];

		for (int k = 0; k < PlayerPrefs.GetInt("W3U4"); k++)
		{
			W2U4_trilev_onb[k].SetActive(true);
		}

		W2_UPG_textb[3].text = (LANGUAGE == 0 ? W2U4 : W2U4_esp)[PlayerPrefs.GetInt("W3U4")];
	}

}// class
