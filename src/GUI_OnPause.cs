/*
 * Shows a pause panel while GUI_draw.PAUSE is set, with buttons for menu, mute or unmute, restart
 * and resume. Each button sets shared static flags that other scripts can read, chiefly
 * START_GAME_CALL_TO_GUI and the mute pair GLOBEL_MUTE and isMuted, and restart and menu also load
 * a scene. Button font size is picked from the screen width on every GUI pass before anything is
 * drawn.
 */
using UnityEngine;
using System; 

[Serializable]
public class GUI_OnPause : MonoBehaviour {
	//return mute using this
	//pause menu can adapt according
	  public Texture title;
	  public Texture menu_bg;
	  public GUISkin gui_style;
	  [NonSerialized]
	  public static bool START_GAME_CALL_TO_GUI;
	  [NonSerialized]
	  public static bool GLOBEL_MUTE;
	  public bool set_unmute = false;
	  [NonSerialized]
	  public static bool isMuted;

     

	  public virtual void OnGUI() {
	    GUI.skin = gui_style;

		// Six width tiers; for example, a 600 pixel wide screen falls in the 480 to 800 tier and
		// gets size 28.
		if(Screen.width <= 320 ) {
			GUI.skin.button.fontSize = 15;
		}
		else if ( Screen.width >320 && Screen.width <= 480  ) {
			GUI.skin.button.fontSize = 22;
		}
		else if ( Screen.width >480 && Screen.width <= 800  ) {
			GUI.skin.button.fontSize = 28;
		}
		else if ( Screen.width >800 && Screen.width <= 1024  ) {
			GUI.skin.button.fontSize = 38;

		}
		else if(Screen.width >1024 && Screen.width <= 1800  ) {
			GUI.skin.button.fontSize = 47;
		}
		else if(Screen.width >1800) {
			GUI.skin.button.fontSize = 55;
		}

	    bool restart;
	    bool menu;
	    // Only mute and unmute start as false, because only they may be left unassigned when their
	    // button is not drawn.
	    bool mute = false;
	    bool unmute = false;
	    bool resume;

	    if(GUI_draw.PAUSE == true ) {

	      GUI.DrawTexture( new Rect(Screen.width*0.33f, Screen.height*0.85f , Screen.width*0.35f, Screen.height*0.10f) ,title);
	      GUI.BeginGroup( new Rect (Screen.width * 0.35f , Screen.height * 0.15f , Screen.width * 0.50f , Screen.height * 0.9f ) , "" );
	     
	      GUI.Box(new Rect (Screen.width * 0.01f , Screen.height * 0.01f ,Screen.width * 0.325f , Screen.height * 0.65f )  ,""   ); 
	    
	      
		  
	      // The mute and unmute conditions are exact opposites, so exactly one of the two buttons
	      // is drawn, both in the same rectangle.
	      if(set_unmute == false && isMuted == false) {
	        mute = GUI.Button(new Rect (Screen.width * 0.04f, Screen.height * 0.21f, Screen.width * 0.25f , Screen.height * 0.11f ) , "MUTE" );
	      }
	      if(set_unmute == true || isMuted == true) {
	        unmute = GUI.Button(new Rect (Screen.width * 0.04f, Screen.height * 0.21f, Screen.width * 0.25f , Screen.height * 0.11f ) , "UNMUTE" );
	      }
	      menu = GUI.Button(new Rect (Screen.width * 0.04f, Screen.height * 0.07f, Screen.width * 0.25f , Screen.height * 0.11f ) , "MENU" );
	     
	      restart = GUI.Button(new Rect  (Screen.width * 0.04f, Screen.height * 0.35f, Screen.width * 0.25f , Screen.height * 0.11f ) , "RESTART" );
	      // Restart is handled inside the group and clears PAUSE itself before reloading scene 1;
	      // the other buttons are handled after EndGroup.
	      if(restart) {
	      
	     
	          GUI_draw.PAUSE = false;
	          START_GAME_CALL_TO_GUI = true;
	          Application.LoadLevel(1);
	      }
	     
	      resume = GUI.Button(new Rect  (Screen.width * 0.04f, Screen.height * 0.49f, Screen.width * 0.25f , Screen.height * 0.11f ) , "RESUME" );
	     
	    GUI.EndGroup();

	      if(resume) {
	       START_GAME_CALL_TO_GUI = true;
	      }
	      if(mute) {
	        GLOBEL_MUTE = true;
	        set_unmute = true;
	        START_GAME_CALL_TO_GUI = true;
	        isMuted = true;
	      }
	      if(unmute) {
	        GLOBEL_MUTE = false;
	        set_unmute = false;
	        START_GAME_CALL_TO_GUI = true;
	        isMuted = false;      
	      }
	      if(menu) {
	       START_GAME_CALL_TO_GUI = true;
	       Application.LoadLevel(0);
	      }
	    }
	  }
}
