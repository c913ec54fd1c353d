/*
 * Six private handlers each switch the bridge Animator to one state by setting its bool true and
 * the other five false, then play a clip from bridge_sfx. Being private, they can only be reached
 * by name, for example through SendMessage or animation events.
 */
using UnityEngine;

public class bridge_audio : MonoBehaviour
{
	public AudioSource bridge_audiosource;

	/// <summary>
	/// Needs at least two clips: index 0 for kruje3 and idle_balancea, index 1 for the four pisa
	/// states.
	/// </summary>
	public AudioClip[] bridge_sfx;

	public Animator bridge;

	/// <summary>
	/// Clearing every other flag keeps exactly one state bool true; Play restarts the source with
	/// the newly assigned clip.
	/// </summary>
	private void Play_kruje3()
	{
		this.bridge.SetBool("kruje3", true);
		this.bridge.SetBool("pisa_alante", false);
		this.bridge.SetBool("pisa_alante_centro", false);
		this.bridge.SetBool("idle_balancea", false);
		this.bridge.SetBool("pisa_tras", false);
		this.bridge.SetBool("pisa_tras_centro", false);
		this.bridge_audiosource.clip = this.bridge_sfx[0];
		this.bridge_audiosource.volume = 0.5f;
		this.bridge_audiosource.Play();
	}

	/// <summary>
	/// Play_pisalante, Play_pisalante_centro, Play_pisatras and Play_pisatras_centro all play clip
	/// 1 at 0.5 volume, differing only in which flag they raise.
	/// </summary>
	private void Play_pisalante()
	{
		this.bridge.SetBool("kruje3", false);
		this.bridge.SetBool("pisa_alante", true);
		this.bridge.SetBool("pisa_alante_centro", false);
		this.bridge.SetBool("idle_balancea", false);
		this.bridge.SetBool("pisa_tras", false);
		this.bridge.SetBool("pisa_tras_centro", false);
		this.bridge_audiosource.clip = this.bridge_sfx[1];
		this.bridge_audiosource.volume = 0.5f;
		this.bridge_audiosource.Play();
	}

	private void Play_pisalante_centro()
	{
		this.bridge.SetBool("kruje3", false);
		this.bridge.SetBool("pisa_alante", false);
		this.bridge.SetBool("pisa_alante_centro", true);
		this.bridge.SetBool("idle_balancea", false);
		this.bridge.SetBool("pisa_tras", false);
		this.bridge.SetBool("pisa_tras_centro", false);
		this.bridge_audiosource.clip = this.bridge_sfx[1];
		this.bridge_audiosource.volume = 0.5f;
		this.bridge_audiosource.Play();
	}

	/// <summary>
	/// Same clip as Play_kruje3 but at half its volume, 0.25 against 0.5.
	/// </summary>
	private void Play_idle_balancea()
	{
		this.bridge.SetBool("kruje3", false);
		this.bridge.SetBool("pisa_alante", false);
		this.bridge.SetBool("pisa_alante_centro", false);
		this.bridge.SetBool("idle_balancea", true);
		this.bridge.SetBool("pisa_tras", false);
		this.bridge.SetBool("pisa_tras_centro", false);
		this.bridge_audiosource.clip = this.bridge_sfx[0];
		this.bridge_audiosource.volume = 0.25f;
		this.bridge_audiosource.Play();
	}

	private void Play_pisatras()
	{
		this.bridge.SetBool("kruje3", false);
		this.bridge.SetBool("pisa_alante", false);
		this.bridge.SetBool("pisa_alante_centro", false);
		this.bridge.SetBool("idle_balancea", false);
		this.bridge.SetBool("pisa_tras", true);
		this.bridge.SetBool("pisa_tras_centro", false);
		this.bridge_audiosource.clip = this.bridge_sfx[1];
		this.bridge_audiosource.volume = 0.5f;
		this.bridge_audiosource.Play();
	}

	private void Play_pisatras_centro()
	{
		this.bridge.SetBool("kruje3", false);
		this.bridge.SetBool("pisa_alante", false);
		this.bridge.SetBool("pisa_alante_centro", false);
		this.bridge.SetBool("idle_balancea", false);
		this.bridge.SetBool("pisa_tras", false);
		this.bridge.SetBool("pisa_tras_centro", true);
		this.bridge_audiosource.clip = this.bridge_sfx[1];
		this.bridge_audiosource.volume = 0.5f;
		this.bridge_audiosource.Play();
	}
}
