using UnityEngine;

public class bounds_off : MonoBehaviour
{
	private float counter;

	private void Update()
	{
		this.counter += Time.deltaTime;
		bool flag = this.counter > 5f;
		if (flag)
		{
			base.gameObject.SetActive(false);
		}
	}
}
