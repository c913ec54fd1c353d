/*
 * On start, erases every stored PlayerPrefs key and writes a fixed save state. It sets three named
 * players, zeroed high-score, high-score-name and star entries for five levels, and every player
 * at level 0. Campaigns are marked started for players 1 and 2 only, and player 1 is made current.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class set_match_2 : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {



        // DeleteAll must run first, because the keys written below are then the only saved data,
        // so earlier progress is lost every time this component starts.
        PlayerPrefs.DeleteAll();
        PlayerPrefs.SetString("P1name", "KOKO1");
        PlayerPrefs.SetString("P2name", "TROOPER2");
        PlayerPrefs.SetString("P3name", "FROGGY3");
        PlayerPrefs.SetInt("L1HI", 0);
        PlayerPrefs.SetInt("L2HI", 0);
        PlayerPrefs.SetInt("L3HI", 0);
        PlayerPrefs.SetInt("L4HI", 0);
        PlayerPrefs.SetInt("L5HI", 0);
        PlayerPrefs.SetInt("L1HIname", 0);
        PlayerPrefs.SetInt("L2HIname", 0);
        PlayerPrefs.SetInt("L3HIname", 0);
        PlayerPrefs.SetInt("L4HIname", 0);
        PlayerPrefs.SetInt("L5HIname", 0);
        PlayerPrefs.SetInt("L1stars", 0);
        PlayerPrefs.SetInt("L2stars", 0);
        PlayerPrefs.SetInt("L3stars", 0);
        PlayerPrefs.SetInt("L4stars", 0);
        PlayerPrefs.SetInt("L5stars", 0);

        PlayerPrefs.SetInt("P1level", 0);
        PlayerPrefs.SetInt("P2level", 0);
        PlayerPrefs.SetInt("P3level", 0);
        PlayerPrefs.SetInt("P1campaign_started", 1);
        PlayerPrefs.SetInt("P2campaign_started", 1);
        PlayerPrefs.SetInt("P3campaign_started", 0);
        PlayerPrefs.SetInt("CurrentPlayer", 1);
    }

    // Update is called once per frame
    void Update()
    {
    
    }
}
