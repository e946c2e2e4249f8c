/*
 * Draws a full-screen background, title and a boxed message whose text cycles on a per-call
 * counter. Three phases show LOADING with dots and one shows a quit question. The label font is
 * picked from fonts by screen width.
 */
using System;
using UnityEngine;

[Serializable]
public class GUI_sure_ack : MonoBehaviour
{
	
	public Font[] fonts;
	public Texture title;
	public Texture menu_bg;
	public GUISkin gui_style_second_button;
	public string load_msg;
	public Texture bg_menu_back;
	public float countTimer = 1;
	public int count;
	
	public void Start ()
	{

	}

	public void OnGUI ()
	{
		selectMsg ();
		GUI.DrawTexture (new Rect (0, 0, Screen.width, Screen.height), bg_menu_back);
		GUI.DrawTexture (new Rect (Screen.width * 0.35f, Screen.height * 0.85f, Screen.width * 0.35f, Screen.height * 0.1f), title);
		// The label font comes from fonts by width band, so fonts needs five entries.
		GUI.skin = gui_style_second_button;
		//------ Show the bg_Box lodaing Q A box -------//
		if (Screen.width <= 320)
			GUI.skin.label.font = fonts [0];
		if (Screen.width > 320 && Screen.width <= 480)
			GUI.skin.label.font = fonts [1];
		if (Screen.width > 480 && Screen.width <= 800)
			GUI.skin.label.font = fonts [2];
		if (Screen.width > 800 && Screen.width <= 1024)
			GUI.skin.label.font = fonts [3];
		if (Screen.width > 1024)
			GUI.skin.label.font = fonts [4];
		
		GUI.Box (new Rect (Screen.width * 0.25f, Screen.height * 0.2f, Screen.width * 0.55f, Screen.height * 0.6f), " ");
		//------ Show the loading Q A-------//
		GUI.Label (new Rect (Screen.width * 0.28f, Screen.height * 0.4f, Screen.width * 1, Screen.height * 1), load_msg);
	}
	
	//-----------Loading Msg----------//
	
	public void selectMsg ()
	{
		// Uses the same 1-to-400 cycle as the loading screen, but the third quarter shows the quit
		// question instead of three dots; the boundary values 1, 100, 200 and 300 keep the
		// previous text.
		count++;
		if (count > 1 && count < 100)
			load_msg = "LOADING.";
		else if (count > 100 && count < 200)
			load_msg = "LOADING..";
		else if (count > 200 && count < 300)
			load_msg = "Are you sure QUIT?";
		else if (count > 300 && count <= 400) {
			load_msg = "LOADING";
			if (count == 400)
				count = 1;
		}
	}
}
