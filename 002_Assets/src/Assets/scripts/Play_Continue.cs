/*
 * Holds a public launch_game flag and a public Launch method that takes a bool.
 */
using UnityEngine;

public class Play_Continue : MonoBehaviour {
    public bool launch_game;


    public void Launch(bool launch_game) {

    }

}
