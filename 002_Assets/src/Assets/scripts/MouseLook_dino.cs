/*
 * Turns this transform from mouse input while INPUT_SBS is 0 or 1. The axes setting chooses yaw
 * and pitch, yaw only, or pitch only, and pitch is kept in rotationY and clamped between minimumY
 * and maximumY.
 */
using UnityEngine;

public class MouseLook_dino : MonoBehaviour
{
    public enum RotationAxes { MouseXAndY = 0, MouseX = 1, MouseY = 2 }
    public RotationAxes axes = RotationAxes.MouseXAndY;

    public float sensitivityX = 1F;
    public float sensitivityY = 1F;

    public float minimumX = -360F;
    public float maximumX = 360F;

    public float minimumY = -60F;
    public float maximumY = 60F;

    float rotationY = 0F;
    float rotationX = 0F;

    private int INPUT_SBS;


    void Start()
    {
        INPUT_SBS = Game_Manager.Input_Type;

        INPUT_SBS = 2;

    }

    void Update()
    {

        if (INPUT_SBS == 0 || INPUT_SBS == 1)
        {

            mouse();
        }

    }//update

    void mouse()
    {

        if (axes == RotationAxes.MouseXAndY)
        {
            // Yaw starts from the current local angle each frame and adds Mouse X divided by 20;
            // this local variable shadows the field. Pitch adds Mouse Y divided by 10, so a Mouse
            // Y of 1 at sensitivity 1 adds 0.1 degrees. Pitch is negated when applied.
            float rotationX = transform.localEulerAngles.y + Input.GetAxis("Mouse X") / 20 * sensitivityX;

            rotationY += Input.GetAxis("Mouse Y")  / 10 * sensitivityY;
            rotationY = Mathf.Clamp(rotationY, minimumY, maximumY);

            transform.localEulerAngles = new Vector3(-rotationY, rotationX, 0);
            // Mouse X also slides the object along its own x axis by a tenth of the axis value.
            transform.Translate(new Vector3(Input.GetAxis("Mouse X") / 10, 0, 0));
        }
        else if (axes == RotationAxes.MouseX)
        {
            transform.Rotate(0, Input.GetAxis("Mouse X") * sensitivityX, 0);
        }
        else
        {
            rotationY += Input.GetAxis("Mouse Y") * sensitivityY;
            rotationY = Mathf.Clamp(rotationY, minimumY, maximumY);

            transform.localEulerAngles = new Vector3(-rotationY, transform.localEulerAngles.y, 0);
        }
    }

    void gamepad() {
        rotationX += Input.GetAxis("J1_A1") * sensitivityX /100;
        rotationY += Input.GetAxis("J1_A2") * sensitivityY /100;
        transform.localEulerAngles = new Vector3(rotationY, rotationX, 0);
    }
 
}
