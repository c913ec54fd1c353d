/*
 * Fills a pause-screen panel for the automatic rifle once, then removes itself. Start reads the
 * language index, the SNIPER_03 flag and four stored upgrade levels under the W3U keys. It writes
 * the localized captions and clears three indicators per row. It then lights as many indicators as
 * each stored level and shows that level's label. Destroy(this) leaves the UI as set.
 */
using UnityEngine.SceneManagement;
using UnityEngine;
using UnityEngine.UI;

 


public class pause_M1_info : MonoBehaviour {
	public Text power_text;
	public Text ammo_text; 
	public Text reload_text; 
	public Text magazine_text;

	public GameObject sniper_icon;
	
	public GameObject[] W2U1_trilev_on;
	public GameObject[] W2U2_trilev_on;
	public GameObject[] W2U3_trilev_on;
	public GameObject[] W2U4_trilev_on;
	public Text[] W2_UPG_text;

	/// <summary>
	/// Per-level labels indexed by the stored level from 0 to 3; only the firepower row shares one
	/// list across languages.
	/// </summary>
	private string[] W2U1 = new string[] {"x1","x2","x3","x4"};
	private string[] W2U2 = new string[] {"400 BULLETS","600 BULLETS","1000 BULLETS", "1200 BULLETS"};
	private string[] W2U3 = new string[] {"0.8 SEC","0.6 SEC","0.4 SEC", "0.2 SEC"};
	private string[] W2U4 = new string[] {"20 BULLETS","26 BULLETS","32 BULLETS", "40 BULLETS"};
	
	private string[] W2U2_esp = new string[] {"400 BALAS","600 BALAS","1000 BALAS", "1200 BALAS"};
	private string[] W2U3_esp = new string[] {"0.8 SEG","0.6 SEG","0.4 SEG", "0.2 SEG"};
	private string[] W2U4_esp = new string[] {"20 BALAS","26 BALAS","32 BALAS", "40 BALAS"};
	
	
	
	private int LANGUAGE;
	
	public Text tipo;
	/// <summary>
	/// Caption pairs indexed by LANGUAGE, English at 0 and Spanish at 1, so the stored language
	/// must be 0 or 1.
	/// </summary>
	private string[] power = {"FIREPOWER", "POTENCIA DE FUEGO"};
	private string[] ammo = {"AVAILABLE AMMO", "MUNICIÓN DISPONIBLE"};
	private string[] reload = {"RELOAD SPEED", "VELOCIDAD DE RECARGA"};
	private string[] magazine = {"MAGAZINE CAPACITY", "CAPACIDAD CARGADOR"};
	private string[] m1 = {"AUTOMATIC RIFLE", "RIFLE AUTOMÁTICO"};

	void Start () {

	// The sniper icon shows only when SNIPER_03 is exactly 1.
	if(PlayerPrefs.GetInt("SNIPER_03")==1){
			
			sniper_icon.SetActive(true);
			}
			else
			{
			
			sniper_icon.SetActive(false);
			}

		LANGUAGE=LANGUAGE=PlayerPrefs.GetInt("LANGUAGE"); 
		tipo.text = m1 [LANGUAGE].ToString(); 
		power_text.text = power [LANGUAGE].ToString () ;
		ammo_text.text = ammo [LANGUAGE].ToString () ;
		reload_text.text = reload [LANGUAGE].ToString () ;
		magazine_text.text = magazine [LANGUAGE].ToString () ;

		// Every row is cleared first, so the count loops below only have to switch indicators on.
		for (int i =0; i<3; i++) {
			W2U1_trilev_on [i].SetActive (false);
		}
		
		for (int i =0; i<3; i++) {
			W2U2_trilev_on [i].SetActive (false);
		}

		for (int i =0; i<3; i++) {
			W2U3_trilev_on [i].SetActive (false);
		}
		
		for (int i =0; i<3; i++) {
			W2U4_trilev_on [i].SetActive (false);
		}

		for (int i=0; i<PlayerPrefs.GetInt("W3U1");i++) {
			W2U1_trilev_on[i].SetActive(true);	
		}
		
		W2_UPG_text [0].text = W2U1[PlayerPrefs.GetInt("W3U1")];


		for (int i=0; i<PlayerPrefs.GetInt("W3U2");i++) {
			W2U2_trilev_on[i].SetActive(true);	
		}
		if(LANGUAGE == 0)
		W2_UPG_text [1].text = W2U2[PlayerPrefs.GetInt("W3U2")];
		else 
		W2_UPG_text [1].text = W2U2_esp[PlayerPrefs.GetInt("W3U2")];
		
		
		for (int i=0; i<PlayerPrefs.GetInt("W3U3");i++) {
			W2U3_trilev_on[i].SetActive(true);	
		}
		if(LANGUAGE == 0)
		W2_UPG_text [2].text = W2U3[PlayerPrefs.GetInt("W3U3")];
		else
		W2_UPG_text [2].text = W2U3_esp[PlayerPrefs.GetInt("W3U3")];
		
		
		// Example: W3U4 stored as 3 lights indicators 0 to 2 and shows "40 BULLETS" or "40 BALAS".
		for (int i=0; i<PlayerPrefs.GetInt("W3U4");i++) {
			W2U4_trilev_on[i].SetActive(true);	
		}
		if(LANGUAGE == 0)
		W2_UPG_text [3].text = W2U4[PlayerPrefs.GetInt("W3U4")];
		else
		W2_UPG_text [3].text = W2U4_esp[PlayerPrefs.GetInt("W3U4")];
		
		
		
		Destroy(this);
	}
}
