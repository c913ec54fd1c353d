/*
 * At start, reads saved controller mappings from ControllerData.txt in the persistent data folder.
 * For a record whose first field matches a connected joystick name, it builds the static axis
 * names axisX, axisY and axis_fire with the J1_ prefix. If the file is missing, the statics keep
 * their earlier values, which are null on a first run.
 */
using System.IO;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using UnityEngine.Profiling;

public class load_gamepad : MonoBehaviour {

    public static string axisX;
    public static string axisY;
    public static string axis_fire;

    Controller[] ControllerArray;

    // Use this for initialization
    void Start () {
        LoadControllers();

    }

    void LoadControllers()
    {
        string path = Application.persistentDataPath + "/ControllerData.txt";

        string filecontent;
        if (File.Exists(path))
            filecontent = File.ReadAllText(path);
        else
            return;

        // Records are separated by carriage returns and fields by commas. Fields 0, 4, 5 and 18
        // are used, so a matching record needs at least 19 fields.
        string[] AllCotrollers = filecontent.Split('\r');

        for (int i = 0; i < AllCotrollers.Length; i++)
        {
            if (AllCotrollers[i] != string.Empty)
            {
                string[] ControllerData = AllCotrollers[i].Split(',');
                for (int g = 0; g < Input.GetJoystickNames().Length; g++)
                {
                    int u = 0;
                    string nombre = Input.GetJoystickNames()[g];

                    // Commas in the joystick name become spaces, so the stored name is compared in
                    // that form.
                    if (nombre.Contains(","))
                        nombre = nombre.Replace(",", " ");

                    // Each match overwrites the statics; with several matches the last one wins. A
                    // record whose field 4 is X gives axisX "J1_X".
                    if (nombre == ControllerData[u] && ControllerData[u] != string.Empty)
                    {
                        axisX = "J1_" + ControllerData[4];
                        axisY = "J1_" + ControllerData[5];
                        axis_fire = "J1_" + ControllerData[18];
                    }

                }
            }
        }
    }

    void OnGUI()
    {
        int fsize = Screen.height;
        GUIStyle style1 = new GUIStyle();
        style1.alignment = TextAnchor.UpperLeft;
        style1.fontSize = fsize * 2 / 45;
        style1.normal.textColor = new Color(0.0f, 0.0f, 0.5f, 1.0f);
    }

    // Update is called once per frame
    void Update () {

    }
}
