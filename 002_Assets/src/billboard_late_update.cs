/*
 * Turns its object each frame, after all Update calls, to face minitarget_look with world up kept.
 */
using UnityEngine;

public class billboard_late_update : MonoBehaviour
{
	public GameObject minitarget_look;

	private void Start()
	{
	}

	private void LateUpdate()
	{
		base.transform.LookAt(this.minitarget_look.transform.position, Vector3.up);
	}
}
