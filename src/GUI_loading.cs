/*
 * Loading screen: Start begins an asynchronous load of scene 1, and OnGUI keeps drawing a
 * background, title and boxed LOADING text while it runs. Its dots animate from a counter that
 * selectMsg advances on every GUI call.
 */
using System.Collections;
using System;
using UnityEngine;

[Serializable]
public class GUI_loading : MonoBehaviour
{
	
	public Font[] fonts;
	public Texture title;
	public Texture menu_bg;
	public GUISkin gui_style_second_button;
	public string load_msg;
	public Texture bg_menu_back;
	public float countTimer = 1;
	public int count;

	public IEnumerator Start ()
	{
		// Start is run as a coroutine, so the load proceeds in the background while this screen
		// keeps drawing.
		AsyncOperation async = Application.LoadLevelAsync (1);
		yield return async;
	}

	public void Update ()
	{
	}

	public void OnGUI ()
	{
		// The counter advances on every OnGUI call, and Unity makes several per frame, so the
		// animation speed depends on GUI events rather than time.
		selectMsg ();
		GUI.DrawTexture (new Rect (0, 0, Screen.width, Screen.height), bg_menu_back);
		GUI.DrawTexture (new Rect (Screen.width * 0.35f, Screen.height * 0.85f, Screen.width * 0.35f, Screen.height * 0.1f), title);
		GUI.skin = gui_style_second_button;
		//------ Show the bg_Box lodaing Q A box -------//
		if (Screen.width <= 320)
			GUI.skin.label.fontSize = 20;
		if (Screen.width > 320 && Screen.width <= 480)
			GUI.skin.label.fontSize = 30;
		if (Screen.width > 480 && Screen.width <= 800)
			GUI.skin.label.fontSize = 40;
		if (Screen.width > 800 && Screen.width <= 1024)
			GUI.skin.label.fontSize = 50;
		if (Screen.width > 1024 && Screen.width <= 1800)
			GUI.skin.label.fontSize = 70;
		if (Screen.width > 1800)
			GUI.skin.label.fontSize = 85;
		
		GUI.Box (new Rect (Screen.width * 0.25f, Screen.height * 0.2f, Screen.width * 0.55f, Screen.height * 0.6f), " ");
		//------ Show the loading Q A-------//
		GUI.Label (new Rect (Screen.width * 0.28f, Screen.height * 0.4f, Screen.width * 1, Screen.height * 1), load_msg); 

	}

	//-----------Loading Msg----------//

	public void selectMsg ()
	{
		// count cycles from 1 to 400: below 100 shows one dot, then two, then three, then none,
		// and 400 wraps back to 1. The exact values 1, 100, 200 and 300 match no branch and keep
		// the previous text.
		count++;
		if (count > 1 && count < 100)
			load_msg = "LOADING.";
		else if (count > 100 && count < 200)
			load_msg = "LOADING..";
		else if (count > 200 && count < 300)
			load_msg = "LOADING...";
		else if (count > 300 && count <= 400) {
			load_msg = "LOADING";
			if (count == 400)
				count = 1;
		}



	}


}
