/*
 * Moves this object in its own X/Y plane from two gamepad axes. The axis names come from
 * load_gamepad when it sets them, with fixed defaults otherwise.
 */
using UnityEngine;

public class target3D : MonoBehaviour
{
    float gamepad_input_x;
    float gamepad_input_y;
    string inputX;
    string inputY;
    float gamepad_target_x;
    float gamepad_target_y;
    Vector3 TargetPos;
    public Transform target_parent;


    // Use this for initialization
    void Start()
    {
        inputX = load_gamepad.axisX;
        inputY = load_gamepad.axisY;
        if (inputX == null) { inputX = "J1_A1"; }
        if (inputY == null) { inputY = "J1_A2"; }

        gamepad_target_x = 0;
        gamepad_target_y = 0;
        gamepad_input_x = 0;
        gamepad_input_y = 0;
       
    }
    // Update is called once per frame
    void Update()
    {
        gamepad_input_x = Input.GetAxis(inputX);
        gamepad_input_y = -Input.GetAxis(inputY);
        // Dividing by 5 makes a full deflection move 0.2 units per second, with the Y input
        // inverted above.
        gamepad_target_x = gamepad_input_x * Time.deltaTime / 5;
        gamepad_target_y = gamepad_input_y * Time.deltaTime / 5;
        transform.Translate(new Vector3(gamepad_target_x, gamepad_target_y, 0));
    }
}
