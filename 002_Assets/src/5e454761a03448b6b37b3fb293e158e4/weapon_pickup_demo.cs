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
		bool flag = this.timer > 42f;
		if (flag)
		{
			this.pickup_M1.SetActive(true);
		}
		bool flag2 = (double)this.timer > 47.2;
		if (flag2)
		{
			this.pickup_M1.SetActive(false);
		}
	}
}
