/*
 * Shows two crate slots and controls their two reward buttons from MAIN_MENU_MISSIONS.internet_OK.
 * Both buttons start disabled each time the object is enabled. Update enables them while
 * connected. After more than 3 seconds without a connection it disables them, hides the reward
 * bars and shows the offline texts. offline_seguro records that offline state, so the switch
 * happens once and is reversed when the connection returns.
 */
using UnityEngine;
using UnityEngine.UI;

public class crate_creator : MonoBehaviour
{
	public GameObject CRATE_slot1;

	public GameObject CRATE_slot2;

	public Button rewarded_left;

	public Button rewarded_right;

	private float offline_counter;

	/// <summary>
	/// True while the offline texts are shown. It stops the offline timer and tells Update to
	/// restore the reward bars when the connection comes back.
	/// </summary>
	private bool offline_seguro;

	public GameObject offline_text_left;

	public GameObject offline_text_right;

	private bool internet_finished_testing;

	public GameObject reward_bar_left;

	public GameObject reward_bar_right;

	private void OnEnable()
	{
		CRATE_slot1.SetActive(true);
		CRATE_slot2.SetActive(true);
		rewarded_left.interactable = false;
		rewarded_right.interactable = false;
	}

	/// <summary>
	/// Hides both slots, then calls OnEnable, which shows them again and disables the buttons until
	/// Update re-enables them.
	/// </summary>
	private void exit_score_now()
	{
		CRATE_slot1.SetActive(false);
		CRATE_slot2.SetActive(false);
		OnEnable();
	}

	private void Start()
	{
		offline_text_left.SetActive(false);
		offline_text_right.SetActive(false);
	}

	private void Update()
	{
		if (MAIN_MENU_MISSIONS.internet_OK)
		{
			offline_text_left.SetActive(false);
			offline_text_right.SetActive(false);
			rewarded_left.interactable = true;
			rewarded_right.interactable = true;
			// The timer restarts whenever a connected frame is seen, so only an unbroken 3-second
			// outage switches to the offline display.
			offline_counter = 0f;
			if (offline_seguro)
			{
				reward_bar_left.SetActive(true);
				reward_bar_right.SetActive(true);
				offline_seguro = false;
			}
		}
		else if (!offline_seguro)
		{
			offline_counter += Time.deltaTime;
			if (offline_counter > 3f)
			{
				rewarded_left.interactable = false;
				rewarded_right.interactable = false;
				reward_bar_left.SetActive(false);
				reward_bar_right.SetActive(false);
				offline_text_left.SetActive(true);
				offline_text_right.SetActive(true);
				offline_seguro = true;
			}
		}
	}
}
