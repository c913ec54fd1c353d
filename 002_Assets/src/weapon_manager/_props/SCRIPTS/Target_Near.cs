/*
 * Once lookat comes within kill_player_distance of this object, it shows the blood objects, flags
 * a hit while lives remain, and removes this component so this happens only once.
 */
using UnityEngine;

public class Target_Near : MonoBehaviour {

	public GameObject blood, lookat, blood_corners;
	public float kill_player_distance = 5.0f;
	Vector3 direction;
	float distance;

	// Use this for initialization
	void Start () {

	}
	
	// Update is called once per frame
	void Update () {
		
		direction = lookat.transform.position - transform.position;		
		distance = direction.magnitude;
		
		
		if (distance < kill_player_distance) {
			blood.SetActive (true);
			blood_corners.SetActive (true);
			if (stage_manager.lives_n > 0) {blood_corner_on.player_been_hit = true;}
			Destroy(this);

		}
	}

}
