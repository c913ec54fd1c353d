/*
 * Holds a public list of GameObjects named minitarget, for the Inspector or other code to fill.
 */
using UnityEngine;
using System.Collections.Generic;

public class minitargets : MonoBehaviour
{

    public List<GameObject> minitarget;

    void Start()
    {
    }

    void Update()
    {
    }
}
