/*
 * Lets a menu pick one of three player slots and rename it with an on-screen keyboard, storing the
 * names in PlayerPrefs under "P1name", "P2name" and "P3name". The static
 * main_menu_GAME_SETUP.PLAYER_ACTIVE picks the slot every method acts on. Jug1 to Jug3 change that
 * slot and save "CurrentPlayer". input_letter builds the name one key at a time, then input_ok
 * keeps it or input_cancel puts back the name shown before typing began.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;

public class PLAYERS_manager : MonoBehaviour {
	public Text PLAYER_ACTIVE_name;
	public GameObject keyboard;
	private string letter;
	private string button_name;
	/// <summary>
	/// Start and Jug1/Jug2 assign this the same Text object as PLAYER_ACTIVE_name, not a copy, so
	/// its text is whatever the label shows. The label only changes in input_ok and input_cancel,
	/// so while typing it still holds the last saved name.
	/// </summary>
	private Text PLAYER_input_temp_name;
	public Text input_P1;
	public Text input_P2;
	public Text input_P3;
	public Button P1_input_off;
	public Button P2_input_off;
	public Button P3_input_off;
	public GameObject p1_arrow_left;
	public GameObject p1_arrow_right;
	public GameObject p2_arrow_left;
	public GameObject p2_arrow_right;
	public GameObject p3_arrow_left;
	public GameObject p3_arrow_right;
	public GameObject CHEATS_panel;

	// Use this for initialization
	void Start () {
		// A PLAYER_ACTIVE value outside 1 to 3 matches no branch and leaves the label as set in
		// the scene.
		if(main_menu_GAME_SETUP.PLAYER_ACTIVE==1)
		{PLAYER_ACTIVE_name.text = PlayerPrefs.GetString("P1name").ToString();}
		if(main_menu_GAME_SETUP.PLAYER_ACTIVE==2)
		{PLAYER_ACTIVE_name.text = PlayerPrefs.GetString("P2name").ToString();}
		if(main_menu_GAME_SETUP.PLAYER_ACTIVE==3)
		{PLAYER_ACTIVE_name.text = PlayerPrefs.GetString("P3name").ToString();}
		PLAYER_input_temp_name = PLAYER_ACTIVE_name;
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	/// <summary>
	/// Shows the arrow pair of the active slot only, hides the other two pairs, and reloads the
	/// label from that slot's stored name.
	/// </summary>
	public void enable_arrows()
	{
		if (main_menu_GAME_SETUP.PLAYER_ACTIVE==1)
			{ 
				PLAYER_ACTIVE_name.text = PlayerPrefs.GetString("P1name").ToString();
				p1_arrow_left.SetActive(true);
				p1_arrow_right.SetActive(true);
				p2_arrow_left.SetActive(false);
				p2_arrow_right.SetActive(false);
				p3_arrow_left.SetActive(false);
				p3_arrow_right.SetActive(false);
				}
		if (main_menu_GAME_SETUP.PLAYER_ACTIVE==2)
			{ 
				PLAYER_ACTIVE_name.text = PlayerPrefs.GetString("P2name").ToString();
				p1_arrow_left.SetActive(false);
				p1_arrow_right.SetActive(false);
				p2_arrow_left.SetActive(true);
				p2_arrow_right.SetActive(true);
				p3_arrow_left.SetActive(false);
				p3_arrow_right.SetActive(false);
				}
		if (main_menu_GAME_SETUP.PLAYER_ACTIVE==3)
			{ 
				PLAYER_ACTIVE_name.text = PlayerPrefs.GetString("P3name").ToString();
					p1_arrow_left.SetActive(false);
				p1_arrow_right.SetActive(false);
				p2_arrow_left.SetActive(false);
				p2_arrow_right.SetActive(false);
				p3_arrow_left.SetActive(true);
				p3_arrow_right.SetActive(true);
				}
	}

	/// <summary>
	/// Selects slot 1. "CurrentPlayer" is saved so other scenes can find it: player_run_walk reads
	/// the level key "P"+CurrentPlayer+"level" with it.
	/// </summary>
	public void Jug1()
	{
		PLAYER_ACTIVE_name.text = PlayerPrefs.GetString("P1name").ToString();
		main_menu_GAME_SETUP.PLAYER_ACTIVE=1;
		PLAYER_input_temp_name=PLAYER_ACTIVE_name;
		PlayerPrefs.SetInt("CurrentPlayer",1);
	}
	public void Jug2()
	{
		PLAYER_ACTIVE_name.text = PlayerPrefs.GetString("P2name").ToString();
		main_menu_GAME_SETUP.PLAYER_ACTIVE=2;
		PLAYER_input_temp_name=PLAYER_ACTIVE_name;
		PlayerPrefs.SetInt("CurrentPlayer",2);
	}
	public void Jug3()
	{
		
		PLAYER_ACTIVE_name.text = PlayerPrefs.GetString("P3name").ToString();
		main_menu_GAME_SETUP.PLAYER_ACTIVE=3;
		PlayerPrefs.SetInt("CurrentPlayer",3);
	}

	public void InputText_on()
	{
	keyboard.SetActive(true);
	}

	public void InputText_off()
	{
	keyboard.SetActive(false);
	}

	/// <summary>
	/// The slot buttons stay locked until input_ok or input_cancel runs, so the active slot can't
	/// change in the middle of a name.
	/// </summary>
	public void input_letter()
	{
	P1_input_off.interactable=false;
	P2_input_off.interactable=false;
	P3_input_off.interactable=false;
	if (EventSystem.current.currentSelectedGameObject != null)
		{ button_name = EventSystem.current.currentSelectedGameObject.name.ToString(); }
	// The key's character is the last character of the clicked button's GameObject name. For
	// example, a button named "key_A" adds "A". If nothing is selected, button_name keeps the
	// previous press and that letter is added again.
	if (button_name != null)
	   {letter = button_name.Substring(button_name.Length - 1);}

	   if(main_menu_GAME_SETUP.PLAYER_ACTIVE==1)
			{ 
				// While the field still shows the saved name, the first keystroke clears it, so
				// typing replaces the name instead of extending it. For example, "PLAYER 1" and
				// then "A" gives "A", not "PLAYER 1A".
				if (String.Equals(input_P1.text,PLAYER_input_temp_name.text))
					{  input_P1.text = string.Empty; }
				// Names are capped at 8 characters, and further key presses are ignored.
				if (input_P1.text.Length < 8)
					{ input_P1.text = input_P1.text + letter; }

			}
		if(main_menu_GAME_SETUP.PLAYER_ACTIVE==2)
			{ 
				if (String.Equals(input_P2.text,PLAYER_input_temp_name.text))
					{  input_P2.text = string.Empty; }
				if (input_P2.text.Length < 8)
					{ input_P2.text = input_P2.text + letter; }
			}
		if(main_menu_GAME_SETUP.PLAYER_ACTIVE==3)
			{ 
				if (String.Equals(input_P3.text,PLAYER_input_temp_name.text))
					{  input_P3.text = string.Empty; }
				if (input_P3.text.Length < 8)
					{ input_P3.text = input_P3.text + letter; }
			}

	}

	/// <summary>
	/// Unlocks the slot buttons, saves the typed text as the slot's name and shows it in the label.
	/// The snapshot follows on its own because it is the same Text object.
	/// </summary>
	public void input_ok()
	{
	P1_input_off.interactable=true;
	P2_input_off.interactable=true;
	P3_input_off.interactable=true;
	if(main_menu_GAME_SETUP.PLAYER_ACTIVE==1)
		{
		PlayerPrefs.SetString("P1name",input_P1.text);
		PLAYER_ACTIVE_name.text = input_P1.text;
		}
	if(main_menu_GAME_SETUP.PLAYER_ACTIVE==2)
		{
		PlayerPrefs.SetString("P2name",input_P2.text);
		PLAYER_ACTIVE_name.text = input_P2.text;
		}
	if(main_menu_GAME_SETUP.PLAYER_ACTIVE==3)
		{
		PlayerPrefs.SetString("P3name",input_P3.text);
		PLAYER_ACTIVE_name.text = input_P3.text;
		}
	}

	/// <summary>
	/// Throws away the typed letters by writing the label's current name back to PlayerPrefs and to
	/// the input field, then unlocks the slot buttons.
	/// </summary>
	public void input_cancel()
	{
	P1_input_off.interactable=true;
	P2_input_off.interactable=true;
	P3_input_off.interactable=true;
	if(main_menu_GAME_SETUP.PLAYER_ACTIVE==1)
		{
		PlayerPrefs.SetString("P1name",PLAYER_input_temp_name.text);
		input_P1.text = PLAYER_input_temp_name.text;
		}
	if(main_menu_GAME_SETUP.PLAYER_ACTIVE==2)
		{
		PlayerPrefs.SetString("P2name",PLAYER_input_temp_name.text);
		input_P2.text = PLAYER_input_temp_name.text;
		}
	if(main_menu_GAME_SETUP.PLAYER_ACTIVE==3)
		{
		PlayerPrefs.SetString("P3name",PLAYER_input_temp_name.text);
		input_P3.text = PLAYER_input_temp_name.text;
		}
	PLAYER_ACTIVE_name.text = PLAYER_input_temp_name.text;
	}


}
