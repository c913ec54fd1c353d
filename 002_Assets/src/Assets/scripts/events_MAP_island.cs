/*
 * Plays one of two island map clips on this object's AudioSource, which must exist, and
 * island_map_sfx needs at least two entries.
 */
using UnityEngine;

public class events_MAP_island : MonoBehaviour
{
	  public AudioClip[] island_map_sfx;

    void Start()
    {
          	
    }
	void Play_mision()
	{
			GetComponent<AudioSource> ().clip = island_map_sfx [0];
		GetComponent<AudioSource> ().volume = 1;
			GetComponent<AudioSource> ().Play ();
	}
 void Play_coloca()
	{
			// Uses clip 1 at volume 0.1, while Play_mision uses clip 0 at full volume.
			GetComponent<AudioSource> ().clip = island_map_sfx [1];
		GetComponent<AudioSource> ().volume = 0.1f;
			GetComponent<AudioSource> ().Play ();
	}
	
}
