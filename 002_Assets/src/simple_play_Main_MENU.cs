using UnityEngine;

public class simple_play_Main_MENU : MonoBehaviour {
    void Start()
    {
    }

    void Update()
    {
    }

}
