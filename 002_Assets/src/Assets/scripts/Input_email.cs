/*
 * Builds an email string in email_text from on-screen key buttons. input_lettere takes the last
 * character of the selected button's name and appends it while the text is under 32 characters, or
 * deletes the last character when that name ends in "¿".
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using UnityEngine.Profiling;
using UnityEngine.EventSystems;

public class Input_email : MonoBehaviour {

    public Text email_text;
    string lettere;
    string button_name;

    // Use this for initialization
    void Start () {
        
    }

    void Update()
    {
    }
    public void input_lettere()
    {
        // With nothing selected, button_name keeps the previous key, which is then used again.
        if (EventSystem.current.currentSelectedGameObject != null)
            button_name = EventSystem.current.currentSelectedGameObject.name.ToString();

        if (button_name != null)
            lettere = button_name.Substring(button_name.Length - 1);

        if (lettere == "¿")
        {
            int cursor = email_text.text.Length;
            if(cursor > 0)
                email_text.text = email_text.text.Substring(0, cursor - 1);
        }
        else if (email_text.text.Length < 32)
            email_text.text = email_text.text + lettere;
        
        Debug.Log(lettere);
    }
}
