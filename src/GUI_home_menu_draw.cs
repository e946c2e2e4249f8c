/*
 * Draws the main menu over a full-screen background and title: a grouped column of PLAY, SCORE,
 * HELP, CREDITS and CONTROLS buttons, each routed to a scene index after the group closes. PLAY
 * picks scene 7 or 8 depending on whether a control scheme was saved. Escape quits the
 * application.
 */
using System;
using UnityEngine;

[Serializable]
public class GUI_home_menu_draw : MonoBehaviour
{
	
	public Texture title;
	public Texture menu_bg;
	public Font[] fonts;
	public Texture button_bg;
	public GUISkin gui_style;
	public GUISkin gui_style_second_button;
	public GUISkin gui_style_third_button;
	public GUISkin gui_style_fourth_button;
	public GUISkin gui_style_fifth_button;
	public Texture bg_menu_back;
	public Rect buttonRect;
	
	public void OnGUI ()
	{
		// Reset on every menu pass, so the zero-size flag is false whenever the menu is showing.
		size_reduce.ZERO_SIZE = false;
		//============= Set the Style for our UI buuton
		GUI.skin = gui_style;
		
		GUI.DrawTexture (new Rect (0, 0, Screen.width, Screen.height), bg_menu_back);
		GUI.DrawTexture (new Rect (Screen.width * 0.35f, Screen.height * 0.85f, Screen.width * 0.35f, Screen.height * 0.1f), title);
		
		GUI.BeginGroup (new Rect (Screen.width * 0.4f, Screen.height * 0.25f, Screen.width * 0.35f, Screen.height * 0.7f), string.Empty);
		//------ Our background box -------//
		GUI.Box (new Rect (0, 0, Screen.width * 0.25f, Screen.height * 0.55f), string.Empty);
		//------ Adjusting the FONT Style ------//
		changeFont ();
		// Each button has its own skin, and changeFont only touches the active one, so it follows
		// every switch.
		GUI.skin = gui_style_second_button;
		changeFont ();
		bool playedPush = 	GUI.Button (new Rect (Screen.width * 0.02f, Screen.height * 0.04f, Screen.width * 0.2f, Screen.height * 0.075f), "PLAY"); 
		//------ Set Score Button ------//
		GUI.skin = gui_style_third_button;
		changeFont ();
		bool BestPlayed = 	GUI.Button (new Rect (Screen.width * 0.02f, Screen.height * 0.14f, Screen.width * 0.2f, Screen.height * 0.075f), "SCORE");
		//------ Help Button ------/
		GUI.skin = gui_style_fourth_button;
		changeFont ();
		bool help = GUI.Button (new Rect (Screen.width * 0.02f, Screen.height * 0.24f, Screen.width * 0.2f, Screen.height * 0.075f), "HELP");
		//------ Credit Button ------/
		GUI.skin = gui_style_fifth_button;
		changeFont ();
		bool credit = GUI.Button (new Rect (Screen.width * 0.02f, Screen.height * 0.34f, Screen.width * 0.2f, Screen.height * 0.075f), "CREDITS"); 
		
		// CONTROLS reuses the fifth button skin.
		bool controls = GUI.Button (new Rect (Screen.width * 0.02f, Screen.height * 0.44f, Screen.width * 0.2f, Screen.height * 0.075f), "CONTROLS");
		GUI.EndGroup ();
		//--------- Button Actions -----------//
		if (help)
			Application.LoadLevel (4);
	
		if (credit)
			Application.LoadLevel (3);
		
		// GetString returns the given default when the key is absent, so with no saved control
		// choice Play goes to scene 8, otherwise scene 7.
		if (playedPush)
		    if(PlayerPrefs.GetString ("default_control", "not_set") == "not_set")
				Application.LoadLevel (8);
		    else
				Application.LoadLevel (7);

		if (controls)
			Application.LoadLevel (9);

		if (BestPlayed)
			Application.LoadLevel (5);
	}

	// ----- Function for Changing FONTS on the basis Resolutions -------------//
	public void changeFont ()
	{
		//------ Small Devices 240P ----//
		if (Screen.width <= 320) {
			// Independent ifs that index fonts 0 to 4, so fonts needs five entries. Widths 801 to
			// 854 match both the 480–854 and 800–1024 blocks, and the later one wins with fonts[3]
			// and size 28.
			GUI.skin.label.font = fonts [0];
			GUI.skin.button.fontSize = 12;
		}//----- 320P ----//
		if (Screen.width > 320 && Screen.width <= 480) {
			GUI.skin.label.font = fonts [1];
			GUI.skin.button.fontSize = 14;
			
		}//------ 480P TAB LOW-RES---//
		if (Screen.width > 480 && Screen.width <= 854) {
			GUI.skin.label.font = fonts [2];
			GUI.skin.button.fontSize = 20;
		}
		//------ 720P ------//
		if (Screen.width > 800 && Screen.width <= 1024) {
			GUI.skin.label.font = fonts [3];
			GUI.skin.button.fontSize = 28;
		}//------ 1080 -----//
		if (Screen.width > 1024) {
			GUI.skin.label.font = fonts [4];
			GUI.skin.button.fontSize = 33;
		}
	}

	public void Update ()
	{
		// Escape, which Android's back key also sends, quits from the menu.
		if (Input.GetKeyDown (KeyCode.Escape)) {
			print ("hardware button exit");
            // exit the game
            Application.Quit();
		}
	}

}
