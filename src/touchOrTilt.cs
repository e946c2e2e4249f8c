/*
 * This draws a full-screen menu for choosing touch or tilt control. It records the choice in the
 * static TOUCH_OR_TILT field and in PlayerPrefs, then loads scene 7. Pressing Escape loads scene 0
 * instead.
 */
using System;
using UnityEngine;

[Serializable]
public class touchOrTilt : MonoBehaviour {
    public Texture bg;
    public Texture containerBg;
    public Texture buttonTouch, buttonTilt , tornado_name;
    [System.NonSerialized]
    public static int TOUCH_OR_TILT = 0;
    public GUISkin skin_tilt_or_touch;
    
    public virtual void OnGUI (){
GUI.skin = skin_tilt_or_touch;
GUI.DrawTexture(new Rect(0,0,Screen.width , Screen.height), bg );
// Rectangles are fractions of the screen; the container starts at 30% of the width and height and
// spans 40% of each.
GUI.DrawTexture( new Rect(Screen.width*1.5f/5, Screen.height*1.5f/5, Screen.width*2/5, Screen.height*2/5), containerBg );
     // The touch button sits at 36% of the width and height, 30% wide and 10% tall. The tilt
     // button below has the same size at 52% of the height.
     if (GUI.Button(new Rect(Screen.width*1.8f/5, Screen.height*1.8f/5, Screen.width*1.5f/5, Screen.height*0.5f/5), buttonTouch))
     {
     print("to0uch");
     TOUCH_OR_TILT = 2;
     PlayerPrefs.SetString ("default_control","touch");
    
 
	 // The touch choice also stores a position value of right and saves PlayerPrefs at once.
	 PlayerPrefs.SetString("position", "right");

     PlayerPrefs.Save ();
     Debug.Log("=====player pref is setted for touch input====== ");
     callLodingScene ();
     }
      if (GUI.Button(new Rect(Screen.width*1.8f/5, Screen.height*2.6f/5, Screen.width*1.5f/5, Screen.height*0.5f/5), buttonTilt))
     { 
     print("tilt");
     TOUCH_OR_TILT = 1;
     PlayerPrefs.SetString ("default_control","tilt");
    
    
     callLodingScene ();
     }
     // The title image is drawn last, across the bottom fifth of the screen.
     GUI.DrawTexture( new Rect(Screen.width*1.5f/5, Screen.height*4/5, Screen.width*2/5, Screen.height*0.8f/5), tornado_name );
     
	}

	public virtual void callLodingScene (){
	
	   Application.LoadLevel (7);
	}
	
	public virtual void Update (){
	if (Input.GetKeyDown (KeyCode.Escape)){
	print("hardware button exit");
	Application.LoadLevel(0);
	}
	}
}
