/*
 * Fills a pause-screen panel for the semi-automatic rifle once, then removes itself. Start reads
 * the language index, the SNIPER_02 flag and four upgrade levels under the W2U keys. It writes the
 * captions, clears three indicators per row, then lights as many as each stored level and shows
 * that level's label. It also stores the firepower label back into PlayerPrefs. Destroy(this)
 * leaves the UI as set.
 */
using UnityEngine.SceneManagement;
using UnityEngine;
using UnityEngine.UI;

 


public class pause_MSBS_info : MonoBehaviour {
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
	/// Per-level labels indexed by the stored level from 0 to 3; the firepower row uses one list
	/// for both languages.
	/// </summary>
	private string[] W2U1 = new string[] {"x1","x2","x3","x4"};
	private string[] W2U2 = new string[] {"100 BULLETS","150 BULLETS","200 BULLETS", "300 BULLETS"};
	private string[] W2U3 = new string[] {"1 SEC","0.7 SEC","0.5 SEC", "0.2 SEC"};
	private string[] W2U4 = new string[] {"5 BULLETS","7 BULLETS","9 BULLETS", "11 BULLETS"};
	
	private string[] W2U2_esp = new string[] {"100 BALAS","150 BALAS","200 BALAS", "300 BALAS"};
	private string[] W2U3_esp = new string[] {"1 SEG","0.7 SEG","0.5 SEG", "0.2 SEG"};
	private string[] W2U4_esp = new string[] {"5 BALAS","7 BALAS","9 BALAS", "11 BALAS"};
	
	
	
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
	private string[] msbs = {"SEMI-AUTOMATIC RIFLE", "RIFLE SEMIAUTOMÁTICO"};
	
	void Start () {
	
		if(PlayerPrefs.GetInt("SNIPER_02")==1){
			
			sniper_icon.SetActive(true);
			}
			else
			{
			
			sniper_icon.SetActive(false);
			}
	

	LANGUAGE=LANGUAGE=PlayerPrefs.GetInt("LANGUAGE"); 
		tipo.text = msbs [LANGUAGE].ToString(); 
		power_text.text = power [LANGUAGE].ToString () ;
		ammo_text.text = ammo [LANGUAGE].ToString () ;
		reload_text.text = reload [LANGUAGE].ToString () ;
		magazine_text.text = magazine [LANGUAGE].ToString () ;

		// Every row is cleared first, so the loops below only switch indicators on.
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

		for (int i=0; i<PlayerPrefs.GetInt("W2U1");i++) {
			W2U1_trilev_on[i].SetActive(true);	
		}
			
		// The same label is then saved as the string pref W2U1_value, in one form for both
		// languages.
		W2_UPG_text [0].text = W2U1[PlayerPrefs.GetInt("W2U1")];
		
		//save upgrade values
		PlayerPrefs.SetString("W2U1_value",W2U1[PlayerPrefs.GetInt("W2U1")].ToString());

		for (int i=0; i<PlayerPrefs.GetInt("W2U2");i++) {
			W2U2_trilev_on[i].SetActive(true);	
		}
		if(LANGUAGE == 0)
		W2_UPG_text [1].text = W2U2[PlayerPrefs.GetInt("W2U2")];
		else 
		W2_UPG_text [1].text = W2U2_esp[PlayerPrefs.GetInt("W2U2")];
		
		
		// Example: W2U3 stored as 1 lights indicator 0 and shows "0.7 SEC" or "0.7 SEG".
		for (int i=0; i<PlayerPrefs.GetInt("W2U3");i++) {
			W2U3_trilev_on[i].SetActive(true);	
		}
		if(LANGUAGE == 0)
		W2_UPG_text [2].text = W2U3[PlayerPrefs.GetInt("W2U3")];
		else
		W2_UPG_text [2].text = W2U3_esp[PlayerPrefs.GetInt("W2U3")];
		
		
		for (int i=0; i<PlayerPrefs.GetInt("W2U4");i++) {
			W2U4_trilev_on[i].SetActive(true);	
		}
		if(LANGUAGE == 0)
		W2_UPG_text [3].text = W2U4[PlayerPrefs.GetInt("W2U4")];
		else
		W2_UPG_text [3].text = W2U4_esp[PlayerPrefs.GetInt("W2U4")];
		
		
		Destroy(this);
	}
}
