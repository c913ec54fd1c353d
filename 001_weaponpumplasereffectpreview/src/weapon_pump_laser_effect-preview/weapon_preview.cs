/*
 * Previews a pump-action weapon by playing named clips on the target's Animation component.
 * Buttons start draw/holster and run, and coroutines chain clips with fixed waits. The drawed,
 * zoomIn and playerview flags decide which clip plays next, and the aim routines set zoomStart or
 * unZoom.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public partial class weapon_preview : MonoBehaviour {
	
	/// <summary>
	/// Starts drawn, in player view and ready to aim in, so the first draw/holster press holsters.
	/// </summary>
	public weapon_preview () {
		drawed = true;
		playerview = true;
		zoomIn = true;
	}
	
	//===========================================
	public virtual void Start () {
	}
	//===========================================
	public virtual void Update () {
	}
	//===========================================
	public virtual void OnGUI () {
		// drawholster is a coroutine, so it only runs when passed to StartCoroutine.
		if (GUI.Button(new Rect(220, 10, 115, 25), "draw/holster ")) StartCoroutine(drawholster());
		if (GUI.Button(new Rect(340, 10, 115, 25), "run")) run();
	}
	//===========================================
	public virtual IEnumerator fire () {
		this.GetComponent<Camera>().fieldOfView = 50;
		target.GetComponent<Animation>().Play("fire");
		yield return new WaitForSeconds(0.3f);
		// pumpnumber wraps at 2, so pumps alternate between pumplist[0] and pumplist[1]: 0, 1, 0,
		// and so on.
		target.GetComponent<Animation>().Play(pumplist[pumpnumber].name);
		pumpnumber++;
		if (pumpnumber == 2) pumpnumber = 0;
		yield return new WaitForSeconds(0.8f);
		target.GetComponent<Animation>().Play("idle");
	}
	//===========================================
	public virtual void reload () {
		this.GetComponent<Camera>().fieldOfView = 50;
		target.GetComponent<Animation>().Play("reloadStart");
		target.GetComponent<Animation>().CrossFade("reloadCycle", 0.65f);
	}
	//===========================================
	public virtual void run () {
		target.GetComponent<Animation>().Play("running");
	}
	//===========================================
	public virtual IEnumerator aimInOut () {
		if (zoomIn && playerview) {
			target.GetComponent<Animation>().Play("aimIn");
			zoomIn = false;
			yield return new WaitForSeconds(0.5f);
			zoomStart = true;
		} else if (!zoomIn && playerview) {
			target.GetComponent<Animation>().Play("aimOut");
			zoomIn = true;
			unZoom = true;
		}
	}
	//===========================================
	public virtual IEnumerator drawholster () {
		this.GetComponent<Camera>().fieldOfView = 50;
		// Holstering leaves the clip without returning to idle, while drawing waits 1.3 seconds
		// and then plays idle.
		if (drawed) {
			target.GetComponent<Animation>().Play("holster");
			drawed = false;
		} else {
			target.GetComponent<Animation>().Play("draw");
			drawed = true;
			yield return new WaitForSeconds(1.3f);
			target.GetComponent<Animation>().Play("idle");
		}
	}
	//===========================================
	public virtual IEnumerator aimshot () {
		if (!zoomIn && playerview) {
			target.GetComponent<Animation>().Play("aimFire");
			target.GetComponent<Animation>().CrossFade("aimPump", 0.2f);
		} else if (zoomIn && playerview) {
			target.GetComponent<Animation>().Play("aimIn");
			zoomIn = false;
			yield return new WaitForSeconds(0.5f);
			zoomStart = true;
			yield return new WaitForSeconds(0.75f);
			target.GetComponent<Animation>().Play("aimFire");
			target.GetComponent<Animation>().CrossFade("aimPump", 0.2f);
		}
	}

}
