using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// No members beyond an empty Start and Update. Because Update is defined, Unity still calls it
/// every frame while the component is enabled.
/// </summary>
public class events_rex_EAT : MonoBehaviour {

    // Use this for initialization
    void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
}
