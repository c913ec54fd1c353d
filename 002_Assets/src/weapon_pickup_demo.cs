/*
 * Shows pickup_M1 once 42 seconds have elapsed and hides it again after 47.2, a window of about
 * 5.2 seconds.
 */
using UnityEngine;

public class weapon_pickup_demo : MonoBehaviour
{
	private float timer;

	public GameObject pickup_M1;

	private void Start()
	{
	}

	private void Update()
	{
		this.timer += Time.deltaTime;
		if (this.timer > 42f)
		{
			this.pickup_M1.SetActive(true);
		}
		if (this.timer > 47.2)
		{
			this.pickup_M1.SetActive(false);
		}
	}
}
