/*
 * Declares a component whose Start and Update callbacks have empty bodies.
 */
using UnityEngine;

public class piranha_projectile : MonoBehaviour
{
    void Start()
    {
    }

    void Update()
    {
    }
}
