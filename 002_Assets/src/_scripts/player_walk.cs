/*
 * Moves the object along the head's forward direction at 2 units per second, or 10 while space is
 * held, and keeps its height between 2 and 4.
 */
using UnityEngine;

public class player_walk : MonoBehaviour {
	public GameObject head;
	Vector3 player_direction;
	// Use this for initialization
	void Start () {
		player_direction=this.transform.position;
	}
	
	// Update is called once per frame
	void Update () {
		// The position is kept in player_direction rather than read back from the transform, so
		// any other change to the transform is overwritten on the next frame.
		player_direction=player_direction + head.transform.forward*2*Time.deltaTime;
		if(Input.GetKey ("space"))
		{player_direction=player_direction + head.transform.forward * 8 * Time.deltaTime;}
		if(player_direction.y>4)
		{player_direction.y= 4;}
		if(player_direction.y<2)
		{player_direction.y= 2;}
		this.transform.position=player_direction;
	}
}
