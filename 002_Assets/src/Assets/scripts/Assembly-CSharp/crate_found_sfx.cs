/*
 * Plays the first CrateFound_sfx clip at full volume through this object's AudioSource.
 */
using UnityEngine;

public class crate_found_sfx : MonoBehaviour
{
	public AudioClip[] CrateFound_sfx;

	private void Start()
	{
	}

	private void Play_crate_found()
	{
		base.GetComponent<AudioSource>().clip = CrateFound_sfx[0];
		base.GetComponent<AudioSource>().volume = 1f;
		base.GetComponent<AudioSource>().Play();
	}
}
