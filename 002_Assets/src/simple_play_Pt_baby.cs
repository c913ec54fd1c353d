/*
 * Declares a MonoBehaviour whose Start and Update do nothing.
 */
using UnityEngine;

public class simple_play_Pt_baby : MonoBehaviour {
    void Start()
    {
    }

    void Update()
    {
    }

}
