/*
 * Hides the blood_left overlay at start and shows it when any collider enters this object's
 * trigger.
 */
using UnityEngine;

public class PLAYER_collisions: MonoBehaviour
{
    public static bool muete;
    public GameObject blood_left;
    public GameObject blood_right;
    public static GameObject enemy_hurt_player;
    void Start()
    {
        blood_left.SetActive(false);
    }


    void Update() { }

    void OnTriggerEnter(Collider other)
    {

        blood_left.SetActive(true);
    }



}
