/*
 * Hides its object once more than five seconds of updates have accumulated.
 */
using UnityEngine;

public class bounds_off : MonoBehaviour
{
	private float counter;

	private void Update()
	{
		this.counter += Time.deltaTime;
		if (this.counter > 5f)
		{
			base.gameObject.SetActive(false);
		}
	}
}
