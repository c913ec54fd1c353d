/*
 * Fills a pause-screen panel for the shotgun once, then removes itself. Start reads the language
 * index, a sniper flag and the stored upgrade levels from PlayerPrefs. It writes the localized
 * captions and turns off three level indicators per upgrade row. It then turns back on as many
 * indicators as the stored level and shows that level's label. After Destroy(this) the UI keeps
 * these settings, but nothing updates it again.
 */
using UnityEngine.SceneManagement;
using UnityEngine;
using UnityEngine.UI;



public class Pause_SPAS_info : MonoBehaviour {
	public Text power_text;
	public Text ammo_text; 
	public Text reload_text; 

	public GameObject sniper_icon;
	
	public GameObject[] W2U1_trilev_on;
	public GameObject[] W2U2_trilev_on;
	public GameObject[] W2U3_trilev_on;
	public Text[] W2_UPG_text;

	/// <summary>
	/// Labels per upgrade level, indexed by the stored level from 0 to 3; the firepower row uses
	/// one list for both languages.
	/// </summary>
	private string[] W2U1 = new string[] {"x1","x2","x3","x4"};
	private string[] W2U2 = new string[] {"50 CARTRIDGES","70 CARTRIDGES","100 CARTRIDGES", "200 CARTRIDGES"};
	private string[] W2U3 = new string[] {"2 SEC","1.2 SEC","0.8 SEC", "AUTO"};

	private string[] W2U2_esp = new string[] {"50 CARTUCHOS","70 CARTUCHOS","100 CARTUCHOS", "200 CARTUCHOS"};
	private string[] W2U3_esp = new string[] {"2 SEG","1.2 SEG","0.8 SEG", "AUTO"};
	
	private int LANGUAGE;
	
	public Text tipo;
	/// <summary>
	/// Two-entry caption pairs indexed by LANGUAGE, English at 0 and Spanish at 1, so the stored
	/// language must be 0 or 1.
	/// </summary>
	private string[] power = {"FIREPOWER", "POTENCIA DE FUEGO"};
	private string[] ammo = {"AVAILABLE AMMO", "MUNICIÓN DISPONIBLE"};
	private string[] reload = {"RELOAD SPEED", "VELOCIDAD DE RECARGA"};
	private string[] spas = {"SHOTGUN", "ESCOPETA"};
	

	void Start () {

	// The sniper icon shows only when SNIPER_01 is exactly 1.
	if(PlayerPrefs.GetInt("SNIPER_01")==1){
			
			sniper_icon.SetActive(true);
			}
			else
			{
			
			sniper_icon.SetActive(false);
			}

		LANGUAGE=LANGUAGE=PlayerPrefs.GetInt("LANGUAGE"); 
		tipo.text = spas [LANGUAGE].ToString(); 
		power_text.text = power [LANGUAGE].ToString () ;
		ammo_text.text = ammo [LANGUAGE].ToString () ;
		reload_text.text = reload [LANGUAGE].ToString () ;

		for (int i =0; i<3; i++) {
			W2U1_trilev_on [i].SetActive (false);
		}
		
		for (int i =0; i<3; i++) {
			W2U2_trilev_on [i].SetActive (false);
		}

		for (int i =0; i<3; i++) {
			W2U3_trilev_on [i].SetActive (false);
		}
		
		// Example: W1U1 stored as 2 lights indicators 0 and 1 and shows "x3".
		for (int i=0; i<PlayerPrefs.GetInt("W1U1");i++) {
			W2U1_trilev_on[i].SetActive(true);	
		}
			
		W2_UPG_text [0].text = W2U1[PlayerPrefs.GetInt("W1U1")];
		
		for (int i=0; i<PlayerPrefs.GetInt("W1U2");i++) {
			W2U2_trilev_on[i].SetActive(true);	
		}
		if(LANGUAGE == 0)
		W2_UPG_text [1].text = W2U2[PlayerPrefs.GetInt("W1U2")];
		else 
		W2_UPG_text [1].text = W2U2_esp[PlayerPrefs.GetInt("W1U2")];
		
		
		for (int i=0; i<PlayerPrefs.GetInt("W1U3");i++) {
			W2U3_trilev_on[i].SetActive(true);	
		}
		if(LANGUAGE == 0)
		W2_UPG_text [2].text = W2U3[PlayerPrefs.GetInt("W1U3")];
		else
		W2_UPG_text [2].text = W2U3_esp[PlayerPrefs.GetInt("W1U3")];
		
		Destroy(this);
	}
}
