using UnityEngine;

public class exit_cardboard : MonoBehaviour
{public GameObject stage_manager_for_message;
    float exit_card_counter;
    Transform exit_sprite;
    float scale_exit;

    public GameObject exit_bar;
    public GameObject exit_box;
    public static bool sniper_on=false;
    public static bool tck_stop;
    public GameObject Pause_panel;
    // Start is called before the first frame update
    void Start()
    {
        // exit_bar must be assigned in the Inspector; if the reference is missing, Start throws
        // here.
        exit_sprite = exit_bar.GetComponent<Transform>();
    }

    // Update is called once per frame
    void Update()
    {





    }

    
}
