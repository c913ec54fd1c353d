/*
 * Moves a screen-space crosshair with two gamepad axes and places a copy of it half a screen width
 * to the right. Axis names come from load_gamepad and fall back to J1_A1 and J1_A2. The position
 * is kept 100 pixels inside the left half of the screen.
 */
using UnityEngine;

public class move_bullseye : MonoBehaviour {

    float gamepad_input_x;
    float gamepad_input_y;

    int ws; int hs;
    int ws2;
    float gamepad_target_x;
    float gamepad_target_y;

    string inputX;
    string inputY;
    Vector3 TargetPos;

    public GameObject bullseye;
    public GameObject bullseye_RIGHT;
    void Start()
    {
        inputX = load_gamepad.axisX;
        inputY = load_gamepad.axisY;

        
        if (inputX == null)
            inputX = "J1_A1";
        if (inputY == null)
            inputY = "J1_A2";


        //inicializar centro
        gamepad_target_x = Screen.width / 4;
        gamepad_target_y = Screen.height / 2;

        // These use integer division. On a 1920 by 1080 screen, ws is 480, ws2 is 960, and the
        // crosshair starts at (480, 540).
        ws = Screen.width / 4;
        hs = Screen.height;
        ws2 = ws * 2;
    }

    void Update () {


        gamepad_input_x = Input.GetAxis(inputX);
        gamepad_input_y = -Input.GetAxis(inputY);

        // Clamping runs before the step is added, so one frame can go slightly past a limit; the
        // next frame pulls it back and zeroes that axis's input. With ws2 at 960, x stays between
        // 100 and 860.
        if (gamepad_target_x > ws2 - 100)
        {
            gamepad_target_x = ws2 - 100;
            gamepad_input_x = 0;
        }
        if (gamepad_target_x < 100)
        {
            gamepad_target_x = 100;
            gamepad_input_x = 0;
        }
        if (gamepad_target_y > hs - 100)
        {
            gamepad_target_y = hs - 100;
            gamepad_input_y = 0;
        }
        if (gamepad_target_y < 100)
        {
            gamepad_target_y = 100;
            gamepad_input_y = 0;
        }

        // Full stick deflection moves the crosshair 200 pixels per second.
        gamepad_target_x += gamepad_input_x * Time.deltaTime * 200;
        gamepad_target_y += gamepad_input_y * Time.deltaTime * 200;

        TargetPos = new Vector3(gamepad_target_x, gamepad_target_y, 0);
        bullseye.transform.position = TargetPos;
        bullseye_RIGHT.transform.position = TargetPos + new Vector3(ws2, 0, 0);


    }
    }
