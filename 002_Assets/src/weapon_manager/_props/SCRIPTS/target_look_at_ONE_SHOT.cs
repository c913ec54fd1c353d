using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

/// <summary>
/// Both Unity callbacks are empty, so this component does nothing.
/// </summary>
public class target_look_at_ONE_SHOT : MonoBehaviour {
	

	// Use this for initialization
	void Start () {

	}



	// Update is called once per frame
	void Update () {
		
	
		
	}


}
