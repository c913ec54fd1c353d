/*
 * Lets the player resize an on-screen touch panel by dragging, and keeps its size across sessions
 * in PlayerPrefs. Start sets the size limits from touch_bounds. It then either records the first
 * size or restores the saved size and position. OnPointerDown must run before OnDrag, because it
 * captures the starting size and pointer point that each drag step measures from.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems; // Required when using Event data.



public class Resize_panel_lorvotia : MonoBehaviour, IPointerDownHandler, IDragHandler {

	public RectTransform touch_bounds; // Bounds(frame color "slide it") where this resizable will remain inside. Put a big panel as touch_bounds limits.
    public RectTransform panelRectTransform; // Panel to be resized.
    
	private Vector2 originalLocalPointerPosition;
	
	
    private Vector2 originalSizeDelta;
	private Vector2 sizeDelta;
	
	private Vector2 sizeDelta_anterior;
	private Vector2 pos_anterior;
	public GameObject dragger;
	
	public Vector2 minSize = new Vector2(100, 100); // Min size of the panel.
	public Vector2 maxSize = new Vector2(400, 400); // Max size of the panel. 


	void Start(){
	
	// Limits follow the bounds: bounds of 900x600 give a minimum of 300x200 and a maximum of
	// 900x600.
	minSize = new Vector2(touch_bounds.sizeDelta.x/3, touch_bounds.sizeDelta.y/3);
	maxSize = new Vector2(touch_bounds.sizeDelta.x, touch_bounds.sizeDelta.y);
	
	// A zero flag means nothing was stored yet. The code sets the flag, saves the current size and
	// asks the dragger object, through SendMessage, to run TouchSavePos.
	if(PlayerPrefs.GetInt("saved_touch_size_pos")==0){
	
	PlayerPrefs.SetInt("saved_touch_size_pos",1);
	save_TOUCH_PANEL_size_pos();
	dragger.SendMessage("TouchSavePos");
	
	}
	else
	{
		
		//size
		Vector2 playerSizeDelta;
		
		float xa = PlayerPrefs.GetFloat("TOUCH_sizex");
		float ya = PlayerPrefs.GetFloat("TOUCH_sizey");
		
		playerSizeDelta = new Vector2(xa,ya);
		
		panelRectTransform.sizeDelta = playerSizeDelta;
		
		sizeDelta = playerSizeDelta;
		originalSizeDelta = playerSizeDelta;
		
		
		//pos
		Vector2 playerPos;
		
		float pos1 = PlayerPrefs.GetFloat("TOUCH_posx");
		float pos2 = PlayerPrefs.GetFloat("TOUCH_posy");
		
		playerPos = new Vector2(pos1,pos2);
		
		panelRectTransform.position = playerPos;
		
		originalLocalPointerPosition = playerPos;
		
		Debug.Log("recupero saved size pos");
		
	
	
	
	}
	 
	}

void save_TOUCH_PANEL_size_pos(){
Debug.Log("saving SIZE");
		PlayerPrefs.SetFloat("TOUCH_sizex",panelRectTransform.sizeDelta.x);
		PlayerPrefs.SetFloat("TOUCH_sizey",panelRectTransform.sizeDelta.y);
		
}

    public void OnPointerDown(PointerEventData data) {
        originalSizeDelta = panelRectTransform.sizeDelta;
        
		sizeDelta=panelRectTransform.sizeDelta; 
		sizeDelta_anterior=panelRectTransform.sizeDelta;
		
		
		// Converts the pointer into the panel's local space, so drag offsets use the same units as
		// sizeDelta.
		RectTransformUtility.ScreenPointToLocalPointInRectangle(panelRectTransform, data.position, data.pressEventCamera, out originalLocalPointerPosition);
    }

    public void OnDrag(PointerEventData data) {
        if (panelRectTransform == null)
            return;

        Vector2 localPointerPosition;
        RectTransformUtility.ScreenPointToLocalPointInRectangle(panelRectTransform, data.position, data.pressEventCamera, out localPointerPosition);
        Vector3 offsetToOriginal = localPointerPosition - originalLocalPointerPosition;
			
			// The new size is the starting size plus the pointer's travel, clamped per axis.
			// Starting at 300x200 and dragging by (50, 20) gives 350x220.
			sizeDelta = originalSizeDelta + new Vector2(offsetToOriginal.x, offsetToOriginal.y);
        	sizeDelta = new Vector2(
           Mathf.Clamp(sizeDelta.x, minSize.x, maxSize.x), 
           Mathf.Clamp(sizeDelta.y, minSize.y, maxSize.y));
		
			
			//limit touch touch_bounds
			if( (sizeDelta.x + panelRectTransform.position.x) > maxSize.x || (sizeDelta.y + panelRectTransform.position.y) > maxSize.y){
			// When the panel's position plus its size passes maxSize on either axis, the last
			// accepted size is kept.
			sizeDelta = sizeDelta_anterior;
			
			}
			

			// This save runs before the new size is applied, so it writes the previous size; the
			// later save writes the new one.
			if(offsetToOriginal.x>0){
			save_TOUCH_PANEL_size_pos();
			}
			
			panelRectTransform.sizeDelta = sizeDelta; 
			
			pos_anterior = panelRectTransform.position;
			sizeDelta_anterior=sizeDelta;
			
			
		
			save_TOUCH_PANEL_size_pos();
			
			
			
			
    }
}
