/*
 * Drives the look of a single upgrade slot. Private methods switch its widgets between locked,
 * waiting, active and upgradeable looks. set_trilevel lights level pips from one stored upgrade
 * level. The slot number passed to set_trilevel picks which PlayerPrefs key is read, covering the
 * W1, W2 and W3 upgrade keys and UPG_13_EXPLO.
 */
using UnityEngine;
using UnityEngine.UI;

public class upgrade_unidad : MonoBehaviour
{

	public Button But_Upgrade;
	public Animator UPG_arrow_anim;
	public Image border_orange;
	public GameObject ico_warning;
	public GameObject blue_triangle;
	public GameObject black_triangle;
	public GameObject upg_lock;

	public GameObject[] ico_weapon;
	public GameObject[] ico_type;
	public GameObject clock;
	public Text upg_time_counter_mini;

	/// <summary>
	/// Pip objects. At least three entries are needed because set_trilevel clears indices 0 to 2.
	/// </summary>
	public GameObject[] trilev_on;
	/// <summary>
	/// This is a field rather than a local, so a slot number with no branch in set_trilevel reuses
	/// the last value read, which starts at 0.
	/// </summary>
	private int trilevel_value;
	public Text But_mejora_text;

	void Start()
	{

	}

	/// <summary>
	/// Locked look: the upgrade button is hidden and disabled, the lock and blue triangle are
	/// shown, and the timer, border and arrow are hidden.
	/// </summary>
	private void type_locked(int upg_num)
	{

		But_Upgrade.gameObject.SetActive(false);
		But_Upgrade.interactable = false;

		ico_weapon[0].SetActive(false);
		ico_type[0].SetActive(false);
		blue_triangle.SetActive(true);
		black_triangle.SetActive(false);
		upg_lock.SetActive(true);

		clock.SetActive(false);
		upg_time_counter_mini.gameObject.SetActive(false);
		border_orange.gameObject.SetActive(false);

		UPG_arrow_anim.gameObject.SetActive(false);


	}

	/// <summary>
	/// Waiting look: the clock, mini counter and orange border are shown, and the button stays
	/// hidden and non-interactable.
	/// </summary>
	private void type_waiting(int upg_num)
	{
		But_Upgrade.gameObject.SetActive(false);
		black_triangle.SetActive(true);
		ico_weapon[0].SetActive(true);
		ico_type[0].SetActive(true);
		But_Upgrade.interactable = false;
		blue_triangle.SetActive(false);

		clock.SetActive(true);
		upg_time_counter_mini.gameObject.SetActive(true);
		border_orange.gameObject.SetActive(true);
		UPG_arrow_anim.gameObject.SetActive(false);

	}

	/// <summary>
	/// Active look: the icons and black triangle are shown, and the lock, timers, border, button
	/// and arrow are all hidden.
	/// </summary>
	private void type_on(int upg_num)
	{
		But_Upgrade.gameObject.SetActive(false);
		But_Upgrade.interactable = false;
		blue_triangle.SetActive(false);
		black_triangle.SetActive(true);
		upg_lock.SetActive(false);
		ico_weapon[0].SetActive(true);
		ico_type[0].SetActive(true);
		clock.SetActive(false);
		upg_time_counter_mini.gameObject.SetActive(false);
		border_orange.gameObject.SetActive(false);
		UPG_arrow_anim.gameObject.SetActive(false);

	}

	/// <summary>
	/// Upgradeable look: this is the only state that shows and enables the button. It also starts
	/// the arrow animation through the bool "upg_arrow_anim".
	/// </summary>
	private void type_upgradeable(int upg_num)
	{

		But_Upgrade.gameObject.SetActive(true);
		ico_type[0].SetActive(true);
		black_triangle.SetActive(true);
		ico_weapon[0].SetActive(true);
		But_Upgrade.interactable = true;
		blue_triangle.SetActive(false);
		upg_lock.SetActive(false);
		clock.SetActive(false);
		upg_time_counter_mini.gameObject.SetActive(false);
		border_orange.gameObject.SetActive(false);
		UPG_arrow_anim.gameObject.SetActive(true);
		UPG_arrow_anim.SetBool("upg_arrow_anim", true);

	}


	/// <summary>
	/// Both icon helpers need at least three entries in their array. The state methods only use
	/// index 0.
	/// </summary>
	private void disable_weapon_icons()
	{
		for (int k = 0; k < 3; k++)
		{
			ico_weapon[k].SetActive(false);
		}
	}

	private void disable_type_icons()
	{
		for (int k = 0; k < 3; k++)
		{
			ico_type[k].SetActive(false);
		}
	}

	/// <summary>
	/// All three pips are turned off first, then the first trilevel_value pips are lit. For
	/// example, upg_num 5 reads W1U1, and a stored 2 lights pips 0 and 1. Values above 3 would
	/// index past the three pips.
	/// </summary>
	private void set_trilevel(int upg_num)
	{
		for (int k = 0; k < 3; k++)
		{
			trilev_on[k].SetActive(false);
		}

		// Slot numbers map to keys in an interleaved order: 0 to 1 read W2U4 and W3U4, 2 to 4 read
		// the U2 keys, 5 to 7 the U1 keys, 8 to 10 the U3 keys, and 13 reads UPG_13_EXPLO.
		if (upg_num == 0)
		{
			trilevel_value = PlayerPrefs.GetInt("W2U4");
		}
		else if (upg_num == 1)
		{
			trilevel_value = PlayerPrefs.GetInt("W3U4");
		}
		else if (upg_num == 2)
		{
			trilevel_value = PlayerPrefs.GetInt("W1U2");
		}
		else if (upg_num == 3)
		{
			trilevel_value = PlayerPrefs.GetInt("W2U2");
		}
		else if (upg_num == 4)
		{
			trilevel_value = PlayerPrefs.GetInt("W3U2");
		}
		else if (upg_num == 5)
		{
			trilevel_value = PlayerPrefs.GetInt("W1U1");
		}
		else if (upg_num == 6)
		{
			trilevel_value = PlayerPrefs.GetInt("W2U1");
		}
		else if (upg_num == 7)
		{
			trilevel_value = PlayerPrefs.GetInt("W3U1");
		}
		else if (upg_num == 8)
		{
			trilevel_value = PlayerPrefs.GetInt("W1U3");
		}
		else if (upg_num == 9)
		{
			trilevel_value = PlayerPrefs.GetInt("W2U3");
		}
		else if (upg_num == 10)
		{
			trilevel_value = PlayerPrefs.GetInt("W3U3");
		}
		else if (upg_num == 13)
		{
			trilevel_value = PlayerPrefs.GetInt("UPG_13_EXPLO");
		}

		for (int k = 0; k < trilevel_value; k++)
		{
			trilev_on[k].SetActive(true);
		}

	}


}
