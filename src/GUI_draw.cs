/*
 * Draws the in-game HUD on every GUI pass: point and time boxes, a vertical level meter, a
 * play/pause toggle and a star icon, reading values from point_monitor and shared statics. Other
 * code raises UP or DOWN together with an OFFSET, and scaling applies one step per request, clears
 * the flag, maps SCALE to a level from 1 to 4 and signals size_reduce. The paused state lives in
 * flag. The on-screen buttons and the Escape key set or clear it, and
 * GUI_OnPause.START_GAME_CALL_TO_GUI clears it. Each pass copies it into Time.timeScale and the
 * static PAUSE.
 */
using System;
using UnityEngine;

[Serializable]
public class GUI_draw : MonoBehaviour
{
	[NonSerialized]
	public static string TIME_TO_SCORE_BOARD;
	public GUISkin play_skin;
	public Texture icon_play;
	public Texture icon_pause;
	public Texture meter_1, meter_2, meter_3, meter_4;
	public Texture meter_bg;
	public Texture icon_star1, icon_star2, icon_star3;
	[NonSerialized]
	public static float SCALE = 0;
	[NonSerialized]
	public static int STAR_COUNT;
	[NonSerialized]
	public static bool UP = false;
	[NonSerialized]
	public static bool DOWN = false;
	[NonSerialized]
	public static float OFFSET = 0;
	/// <summary>
	/// flag is the paused state; play and pause keep the last click of the pause and play icons so
	/// the toggle is applied on a later pass.
	/// </summary>
	public bool pause, play, flag; 
	[NonSerialized]
	public static bool PAUSE = false;
	public float meter_height;
	public float meter_lower_height;
	public float hit;
	
	public void Start ()
	{

		// Limits follow screen height: on a 1000 px tall screen UP stops at 540, and the four
		// level bands are quarters of hit (560), i.e. 140 px each.
		meter_height = Screen.height * 0.54f;
		meter_lower_height = Screen.height * 0.3f - Screen.height * 0.56f;
		hit = Screen.height * 0.56f;
		// GetInt returns 0 for a missing key, so the full-screen ad shows unless adRemove was
		// stored as nonzero.
		if (PlayerPrefs.GetInt ("adRemove") == 0)
			AndroidPlugIn.Instance.ShowFullAD ();
	}
	
	
	public void Awake ()
	{
		SCALE = 0;
	}
	
	public void OnLevelWasLoaded (int level)
	{
		// Statics survive scene loads, so each newly loaded level starts unpaused.
		PAUSE = false;
	}

	public void OnGUI ()
	{
		Screen.sleepTimeout = SleepTimeout.NeverSleep;
		GUI.skin = play_skin;

		// Box font size comes from one of six width bands; for example an 800 px wide screen gets
		// 16.
		if (Screen.width <= 320)
			GUI.skin.box.fontSize = 8;
		if (Screen.width > 320 && Screen.width <= 480)
			GUI.skin.box.fontSize = 9;
		if (Screen.width > 480 && Screen.width <= 854)
			GUI.skin.box.fontSize = 16;

		if (Screen.width > 854 && Screen.width <= 1024)
			GUI.skin.box.fontSize = 20;
		if (Screen.width > 1024 && Screen.width <= 1800)
			GUI.skin.box.fontSize = 22;
		if (Screen.width > 1800)
			GUI.skin.box.fontSize = 25;


	

		//-----Point Box Box------//
		int score = point_monitor.POINT;
		GUI.Box (new Rect (Screen.width - Screen.width * 0.2f, Screen.height * 0.1f, Screen.width * 0.175f, Screen.height * 0.05f), "POINT: " + score);

		//----Draw your Icon Texture for level meter ---- //
		GUI.DrawTexture (new Rect (Screen.width * 0.025f, Screen.height * 0.3f, Screen.width * 0.05f, Screen.height * 0.56f), meter_bg, ScaleMode.ScaleToFit);
		
		float time = point_monitor.TIME;
		// Splits seconds into hours, minutes and seconds: 3725.4 gives 1, then 125.4 / 60 = 2,
		// then 3725.4 % 60 = 5, shown as 01:02:05.
		int hour = (int)(time / 3600);
		float time1 = time % 3600;
		int minute = (int)(time1 / 60);
		int seconds = (int)(time % 60);
		string output_timer = string.Format ("{0:00}:{1:00}:{2:00}", hour, minute, seconds);
		
		//------Time Box Box------//
		GUI.Box (new Rect (Screen.width - Screen.width * 0.2f, Screen.height * 0.175f, Screen.width * 0.175f, Screen.height * 0.05f), "TIME: " + output_timer);
		TIME_TO_SCORE_BOARD = output_timer;
		
		//-------- Game Start Pause --------//
		if (play == true) {
			flag = true;
			play = false;
		}
		if (flag) {

			// Height uses Screen.width to keep the button square; while paused the play icon is
			// shown and game time is frozen.
			pause = GUI.Button (new Rect (Screen.width * 0.018f, Screen.height * 0.1f, Screen.width * 0.075f, Screen.width * 0.075f), new GUIContent (icon_play));

			Time.timeScale = 0;
			PAUSE = true;

			if (GUI_OnPause.GLOBEL_MUTE == true)
				AudioListener.pause = true;
			
		}
		
		// Clicking the play icon unpauses in the same pass, so the pause icon is drawn just below.
		if (pause == true)
			flag = false;
		
		// An external start request forces unpause and is consumed by resetting it.
		if (GUI_OnPause.START_GAME_CALL_TO_GUI == true) {

			flag = false;
			GUI_OnPause.START_GAME_CALL_TO_GUI = false;
		}
		
		if (flag == false) {
			play = GUI.Button (new Rect (Screen.width * 0.018f, Screen.height * 0.1f, Screen.width * 0.075f, Screen.width * 0.075f), new GUIContent (icon_pause));
            // Unpaused play runs at 1.5 times normal speed.
            Time.timeScale = 1.5f;
			PAUSE = false;
		}  


		  

		//---------Game Volume Muted--------//
		if (GUI_OnPause.GLOBEL_MUTE == true)
			AudioListener.pause = true;
		if (GUI_OnPause.GLOBEL_MUTE == false)
			AudioListener.pause = false;
		//-------GAME = Scaling the Increament  UP and DOWN-------------//	
		scaling ();
		
		//------Checking the number of Star-----//

		setStar ();
	}



	public void scaling ()
	{
		// A step that would pass meter_height is dropped rather than clamped; the request is
		// cleared either way.
		if (UP) {
			if (SCALE  + OFFSET  <= meter_height) {
				SCALE = SCALE + OFFSET;
				UP = false;
			} else if (SCALE  + OFFSET  > meter_height) {
				
				UP = false;
				
			}
		}
		if (DOWN) {
			// Shrinking has no lower clamp; a negative SCALE is reported through
			// size_reduce.ZERO_SIZE.
			SCALE = SCALE - OFFSET;
			DOWN = false;
		}
		if (SCALE < 0) {
			print ("-----zeeeerrroooo----");
			size_reduce.ZERO_SIZE = true;
		}
		
		// The bar's bottom edge stays fixed while its top rises with SCALE. With hit 560, SCALE
		// 300 lies in [280, 420), so meter_3 is drawn and LEVEL becomes 3. A negative SCALE still
		// falls in the first band.
		if (SCALE < hit / 4) {
			GUI.DrawTexture (new Rect (Screen.width * 0.038f, Screen.height * 0.843f - SCALE, Screen.width * 0.025f, 5 + SCALE), meter_1, ScaleMode.StretchToFill);
			point_monitor.LEVEL = 1;
		}if (SCALE >= hit / 4 && SCALE < hit / 4 * 2) {
			GUI.DrawTexture (new Rect (Screen.width * 0.038f, Screen.height * 0.843f - SCALE, Screen.width * 0.025f, 5 + SCALE), meter_2, ScaleMode.StretchToFill);
			point_monitor.LEVEL = 2;
		}if (SCALE >= hit / 4 * 2 && SCALE < hit / 4 * 3) {
			GUI.DrawTexture (new Rect (Screen.width * 0.038f, Screen.height * 0.843f - SCALE, Screen.width * 0.025f, 5 + SCALE), meter_3, ScaleMode.StretchToFill);
			point_monitor.LEVEL = 3;
		}if (SCALE >= hit / 4 * 3 && SCALE < hit / 4 * 4) {
			GUI.DrawTexture (new Rect (Screen.width * 0.038f, Screen.height * 0.843f - SCALE, Screen.width * 0.025f, 5 + SCALE), meter_4, ScaleMode.StretchToFill);
			point_monitor.LEVEL = 4;
			// Reaching the top band also turns on size reduction.
			size_reduce.REDUCE_SIZE_ON = 1;
		}
	}
	
	public void setStar ()
	{

		// Only counts 2 and 3 draw an icon; the three-star texture is drawn wider, and both
		// heights follow screen width.
		if (STAR_COUNT == 2) {
			GUI.DrawTexture (new Rect (Screen.width * 0.035f, Screen.height * 0.16f, Screen.width * 0.09f, Screen.width * 0.04f), icon_star2); 

		}
		if (STAR_COUNT == 3) {
			GUI.DrawTexture (new Rect (Screen.width * 0.035f, Screen.height * 0.16f, Screen.width * 0.14f, Screen.width * 0.04f), icon_star3); 

		}
	}
	
	
	public void Update ()
	{
		// Escape flips the paused state directly; the next GUI pass applies it to timeScale and
		// the buttons.
		if (Input.GetKeyDown (KeyCode.Escape)) {
			
			if (flag == false) {
				flag = true;
				print ("OK key pressed ");
			} else {
				flag = false;
				print ("OK key released ");
			}
		}
		
	}
	
}
