/*
 * On start, enables the one shockwave object indexed by the saved UPG_13_EXPLO level, hides arrow
 * and target, then removes this component.
 */
using System;
using UnityEngine;

public class barrel_RANGE_shockwave : MonoBehaviour
{
	public GameObject[] barrel_range_shockwaves;

	public GameObject arrow_barrel;

	public GameObject target_barrel;

	private void Start()
	{
		this.barrel_range_shockwaves[PlayerPrefs.GetInt("UPG_13_EXPLO")].SetActive(true);
		this.arrow_barrel.SetActive(false);
		this.target_barrel.SetActive(false);
		UnityEngine.Object.Destroy(this);
	}
}
