using UnityEngine;

// The touch panel's dragger: keeps the panel's position for the next run (read back by Resize_panel_lorvotia).
public class Drag_panel_lorvotia : MonoBehaviour {

	public RectTransform panelRectTransform; // Panel whose position is kept.

	void TouchSavePos(){
		PlayerPrefs.SetFloat("TOUCH_posx",panelRectTransform.position.x);
		PlayerPrefs.SetFloat("TOUCH_posy",panelRectTransform.position.y);
	}
}
