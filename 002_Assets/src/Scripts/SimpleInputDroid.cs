using UnityEngine;

/// <summary>
/// Simple input that only supports keys and touches. Useful for some simple games.
/// </summary>
public class SimpleInputDroid : MonoBehaviour {
	
	// NEW FIRE - START
	private bool FiredLastFrame = false;
	private bool FiresThisFrame = false;
	// NEW FIRE - END
	
	private static SimpleInputDroid privateinstance;
	
	private string fire_joy = string.Empty;
	
	// Alternative for tvOS
	public static bool isInputIOS(){

		return Input.GetButtonDown("Mouse 0");
	}
	// Alternative for tvOS
	public static bool isInputIOSUpdate(){
		
		return Input.GetButton("Mouse 0");
	}
	
	public bool IsFireDown()
	{
		
		bool ret = false;
		
		ret = ret || Input.GetButton("Mouse 0");//mouse left down
		
		
		// An empty pref means no gamepad fire axis was bound, so only the mouse buttons count.
		if(fire_joy!=string.Empty)
		{
			ret = ret || Input.GetAxis(fire_joy)>0.1f;
		}
		ret = ret || Input.GetAxis("Mouse 1")>0.1f;//mouse right down
		return ret;
	}
	
	
	public bool IsFireDownThisFrame()
	{
		// True for one frame only. Update copies the old state before sampling, so this catches
		// the released-to-held edge and stays false while held.
		return FiresThisFrame != FiredLastFrame && FiresThisFrame;
	}
	
	
	public void Start () {

			fire_joy = PlayerPrefs.GetString("GAMEPAD_fire");

	}
	
	private void Update () {
		FiredLastFrame = FiresThisFrame;
			if (IsFireDown())
			{
				FiresThisFrame = true;
			}
			else
			{
				FiresThisFrame = false;
			}
	}
	
	public static SimpleInputDroid Instance
	{
		get
		{
			return privateinstance ??
				(privateinstance = new GameObject("SimpleInput_Singleton").AddComponent<SimpleInputDroid>());
		}
	}
}
