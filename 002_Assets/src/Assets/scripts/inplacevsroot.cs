/*
 * Activates one of two stego objects at start with even odds: Range(0, 100) yields 0 to 99, and
 * values below 50 pick stego_INPLACE.
 */
using UnityEngine;

public class inplacevsroot : MonoBehaviour {

    public GameObject stego_INPLACE;
    public GameObject stego_ROOT;

    void Start () {
        if (Random.Range(0, 100) < 50)
        {
            stego_INPLACE.SetActive(true);
        }
        else
        {
            stego_ROOT.SetActive(true);
        }

    }
	
	void Update () {

    }
}
