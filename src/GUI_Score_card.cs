/*
 * Draws the end-of-game score card over a full-screen background: time, score, a random tip line
 * and a total that adds a time and star bonus to the points. It reads results from the static
 * fields of GUI_draw and point_monitor, stores a new best in PlayerPrefs under "HighScore", and
 * offers play, menu and submit buttons that load scenes 7, 0 and 6. The font size of each of three
 * skins is set from screen width just before that skin draws.
 */
using UnityEngine;
using System; 

[Serializable]
public class GUI_Score_card : MonoBehaviour {
  public Font[] fonts;
  public Font[] fonts1;
  public Texture title;
  public Texture highscore;
  public Texture menu_bg;
  public Texture star_icon;
  public GUISkin gui_style;
  public GUISkin totalScore;
  public GUISkin mesg;
  
  [NonSerialized]
  public static bool START_GAME_CALL_TO_GUI;
  [NonSerialized]
  public static bool GLOBEL_MUTE;
  public Texture bg_menu_back;
  public bool set_unmute = false;
  public string msg;
  public string time_elapse;

  public string point_displayer;

  

  /// <summary>
  /// Range with int bounds excludes the upper bound, so i is 0 to 5; 1 to 4 give their own quote
  /// and 0 or 5 give the default.
  /// </summary>
  public virtual void Start() {
    int i = UnityEngine.Random.Range(0,6);
    msg = choose_quote(i);
  }

  //construct for the menu 

  public virtual void OnGUI() {
   
   
     // Cleared on every GUI pass, so the flag stays false for as long as this card is shown.
     size_reduce.ZERO_SIZE = false;
     GUI.skin = gui_style;
     GUI.DrawTexture(new Rect(0f,0f, Screen.width , Screen.height) , bg_menu_back);
     GUI.DrawTexture(new Rect(Screen.width*0.3f, Screen.height*0.7f, Screen.width*0.4f,Screen.height*0.15f), title );

  


     time_elapse = "TIME:   "+GUI_draw.TIME_TO_SCORE_BOARD;
     point_displayer =  "SCORE:   "+point_monitor.POINT;

     // The cast truncates: TIME 42.7 with STAR_COUNT 3 gives (int)3042.7 = 3042, and with POINT
     // 500 the total is 3542.
     int time_score = (int)(point_monitor.TIME + GUI_draw.STAR_COUNT*1000);

     int total_score = point_monitor.POINT + time_score; // and time 

     string total_score_s = "TOTAL SCORE :  " + total_score;

     // This is an else-if chain, so the first matching tier wins; a width of 800 lands in the 480
     // to 854 tier, giving label 20 and button 12.
     if(Screen.width <= 320 ) {
       
       GUI.skin.label.fontSize = 8;

       GUI.skin.button.fontSize = 7;
     }
     else if ( Screen.width >320 && Screen.width <= 480  ) {

     
       GUI.skin.label.fontSize = 15;

       GUI.skin.button.fontSize = 9;
     }
     else if ( Screen.width >480 && Screen.width <= 854  ) {
      
    
       GUI.skin.label.fontSize = 20;
       
       GUI.skin.button.fontSize = 12;
     }
     else if ( Screen.width >800 && Screen.width <= 1024  ) {
      
     
     
       GUI.skin.label.fontSize = 25;

        GUI.skin.button.fontSize = 16;
     }
     else if(Screen.width >1024 && Screen.width <= 1800  ) {
      
      
       GUI.skin.label.fontSize = 30;

        GUI.skin.button.fontSize = 19;
     }
     else if(Screen.width >1800) {
     
      
       GUI.skin.label.fontSize = 35;

        GUI.skin.button.fontSize = 22;
    }
      
      GUI.BeginGroup( new Rect (Screen.width * 0.35f , Screen.height * 0.1f , Screen.width * 0.55f , Screen.height * 0.55f ) , "" );
      GUI.Box(new Rect ((Screen.width) * 0f , (Screen.height * 0) , Screen.width * 0.375f , Screen.height * 0.55f )  ,""   );

      // The tip line uses its own skin, sized by separate ifs whose ranges do not overlap, so at
      // most one applies.
      GUI.skin = mesg;

       if(Screen.width <= 320 ) {
         GUI.skin.label.fontSize = 6;
       }

       if(Screen.width > 320 && Screen.width <= 480  ) {
         GUI.skin.label.fontSize = 8;
       }

       if(Screen.width >480 && Screen.width <= 855  ) {
         GUI.skin.label.fontSize = 12;
       }

       if(Screen.width >855 && Screen.width <= 1024  ) {
         GUI.skin.label.fontSize = 15;
       }

       if(Screen.width >1024 && Screen.width <= 1800  ) {
         GUI.skin.label.fontSize = 17;
       }

       if(Screen.width >1800) {
         GUI.skin.label.fontSize = 20 ;
       }


     GUI.Label(new Rect (Screen.width * 0.06f, Screen.height*0.063f , Screen.width*1, Screen.height*1 ), msg);
     
     // Switching back to gui_style makes the time and score labels use the sizes set in the first
     // tier chain.
     GUI.skin = gui_style;

     GUI.Label(new Rect (Screen.width * 0.04f, Screen.height * 0.16f, Screen.width * 0.04f , Screen.height * 0.14f) ,time_elapse  );

     GUI.Label(new Rect (Screen.width * 0.04f, Screen.height * 0.21f, Screen.width * 0.04f , Screen.height * 0.14f) ,point_displayer  );

    
    // The total gets a third skin with larger sizes; e.g. width 1280 gives 30.
    GUI.skin = totalScore;

      if(Screen.width <= 320 ) {
         GUI.skin.label.fontSize = 16;
       }

       if(Screen.width > 320 && Screen.width <= 480  ) {
         GUI.skin.label.fontSize = 19;
       }

       if(Screen.width >480 && Screen.width <= 800  ) {
         GUI.skin.label.fontSize = 25;
       }

       if(Screen.width >800 && Screen.width <= 1024  ) {
         GUI.skin.label.fontSize = 28;
       }

       if(Screen.width >1024 && Screen.width <= 1800  ) {
         GUI.skin.label.fontSize = 30;
       }

       if(Screen.width >1800) {
         GUI.skin.label.fontSize = 32;
       }

      GUI.Label(new Rect (Screen.width * 0.04f, Screen.height * 0.31f, Screen.width*1, Screen.height*1), total_score_s );

     

     GUI.skin = gui_style;
     // The three buttons sit side by side in the group at 0.02, 0.13 and 0.243 of screen width,
     // each 0.107 wide.
     bool play = GUI.Button(new Rect ((Screen.width*0.02f), (Screen.height*0.4f), (Screen.width*0.107f), (Screen.height*0.05f)) , "PLAY" );
     bool menu = GUI.Button(new Rect ((Screen.width *0.13f), (Screen.height*0.4f), (Screen.width*0.107f), (Screen.height*0.05f)) , "MENU" );
     bool submit  = GUI.Button(new Rect ((Screen.width*0.243f), (Screen.height*0.4f), (Screen.width*0.107f), (Screen.height*0.05f)) , "SUBMIT" );

     GUI.EndGroup();

     // GetInt returns 0 when the key is missing, so a first game always stores its total; equal
     // totals also count, redrawing the badge. This runs on every GUI pass, outside the group, so
     // the badge uses screen coordinates.
     if(PlayerPrefs.GetInt("HighScore") <= total_score) {
       PlayerPrefs.SetInt("HighScore",(total_score));
       GUI.Label(new Rect  ((Screen.width * 0.01f) ,(Screen.height * .25f),Screen.width* .375f,Screen.height*0.4f), highscore );

     }

   
    if(play == true )  {
      Application.LoadLevel(7);
    }

    
    
    
     if(menu == true )  {
      Application.LoadLevel(0);
    }


     if(submit == true ) {
        Application.LoadLevel(6);
     }
   
  }

  /// <summary>
  /// Maps a number to the tip shown on the card; any number without a case, such as 0 or 5, returns
  /// the default line.
  /// </summary>
  public virtual string choose_quote(int val) { 
  switch (val) {
    case 1: return "Stay alive as long as you can";
    case 2: return "You need full power to sink a ship";
    case 3: return "Tilt your phone harder to rotate faster";
    case 4: return "City will be rebuilt eventually";
    case 6: return "Submit your score!";
    case 7: return "Tip: City will rebuild automatically";
    case 8: return "Tip:Submit highscores to Calvolia server";
    case 9: return "Tip: Power UPs are heart and L shape";
    case 10: return "Harricane hurray!";
    case 11: return "Thats called a play!";
    case 12: return "Beat your best!";
    case 13: return "Honur is yours sir..!";
    case 14: return "Hats off!!";
    default : return "TORNADO TROUBLE!";
  }
  }
  
}
