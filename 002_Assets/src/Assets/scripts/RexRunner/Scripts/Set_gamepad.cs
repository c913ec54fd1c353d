/*
 * Exposes a launch_gamepad flag that the Inspector or other scripts can set.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
public class Set_gamepad : MonoBehaviour
{
    public bool launch_gamepad;
    public void Launch(bool launch_gamepad)
    {
    }
}
