using UnityEngine;



[System.Serializable]
public class credits : MonoBehaviour {
	  public Texture back_ground ;
	  public GUISkin credits_skin ;
	  public GUISkin content_skin ;
	  public GUISkin heading ;
		
   /// <summary>
   /// Everything is redrawn each OnGUI pass. Each skin change is followed by adjust_font, so that
   /// skin gets sizes matching the current width.
   /// </summary>
   public virtual void OnGUI() {
   	    // draw background  
   	    GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), back_ground);
        // Make a group covering the whole screen
        GUI.BeginGroup(new Rect(0, 0, Screen.width, Screen.height));
        // All rectangles are now adjusted to the group. (0,0) is the topleft corner of the group.        
        
        GUI.skin=heading ;
        adjust_font();
         
        GUI.Label(new Rect(Screen.width * 0.4f , Screen.height * 0.05f, Screen.width * 0.4f , Screen.height * 0.3f ), "CREDITS");
       
        GUI.skin=credits_skin;
        adjust_font();
        GUI.Label(new Rect(Screen.width * (0.425f) , Screen.height*0.105f, Screen.width * 1, Screen.height * 1), "Director");
     	GUI.Label(new Rect(Screen.width * (0.425f) , Screen.height*0.205f, Screen.width * 1, Screen.height * 1), "Assistant Director");
       	GUI.Label(new Rect(Screen.width * (0.425f) , Screen.height*0.305f, Screen.width * 1, Screen.height * 1), "Art Directors");
        GUI.Label(new Rect(Screen.width * (0.425f) , Screen.height*0.450f, Screen.width * 1, Screen.height * 1), "Artists");
        GUI.Label(new Rect(Screen.width * (0.425f) , Screen.height*0.705f, Screen.width * 1, Screen.height * 1), "Technical Director");
		GUI.Label(new Rect(Screen.width * (0.425f) , Screen.height*0.805f, Screen.width * 1, Screen.height * 1), "Technical Developers");
		
       	GUI.skin=content_skin;
        adjust_font();
        GUI.Label(new Rect(Screen.width * (0.45f) , Screen.height*0.145f, Screen.width * 1, Screen.height * 1), "Alex Carter");
     	GUI.Label(new Rect(Screen.width * (0.45f) , Screen.height*0.245f, Screen.width * 1, Screen.height * 1), "Ben Carter");
       	GUI.Label(new Rect(Screen.width * (0.45f) , Screen.height*0.345f, Screen.width * 1, Screen.height * 1), "Chris Dale");
        GUI.Label(new Rect(Screen.width * (0.45f) , Screen.height*0.495f, Screen.width * 1, Screen.height * 1), "Dana Ellis");
        GUI.Label(new Rect(Screen.width * (0.45f) , Screen.height*0.545f, Screen.width * 1, Screen.height * 1), "Evan R Frost");
		GUI.Label(new Rect(Screen.width * (0.45f) , Screen.height*0.595f, Screen.width * 1, Screen.height * 1), "Gina Hart");
		GUI.Label(new Rect(Screen.width * (0.45f) , Screen.height*0.645f, Screen.width * 1, Screen.height * 1), "Ian Knox");
	    GUI.Label(new Rect(Screen.width * (0.45f) , Screen.height*0.745f, Screen.width * 1, Screen.height * 1), "Lena Marsh");
	    GUI.Label(new Rect(Screen.width * (0.45f) , Screen.height*0.845f, Screen.width * 1, Screen.height * 1), "Nora Price & Owen T");
		
        GUI.skin=credits_skin;
		adjust_font();
		
        
        System.Boolean back = GUI.Button(new Rect(Screen.width*0.45f, Screen.height*0.92f, Screen.width*0.13f, Screen.height*0.06f), "BACK");
        GUI.EndGroup();
        
        if(back){
        	 Application.LoadLevel(0);
        }
	}
	/// <summary>
	/// Chooses label and button font sizes by Screen.width, for example 600 px gives 20 and 14.
	/// These sizes are written into the skin currently in use.
	/// </summary>
	public virtual void  adjust_font (){
			if(Screen.width <= 320){
			  		GUI.skin.label.fontSize = 8;
			  		GUI.skin.button.fontSize = 8;
			}
			else if( Screen.width > 320 && Screen.width <= 480){
					GUI.skin.label.fontSize = 15;
					GUI.skin.button.fontSize = 11;
			}
			else if( Screen.width > 480 && Screen.width <= 854){
			 		GUI.skin.label.fontSize = 20;
			  		GUI.skin.button.fontSize = 14;
			}
			else if( Screen.width > 800 && Screen.width <= 1024){
			  		GUI.skin.label.fontSize = 25;
			   		GUI.skin.button.fontSize = 18;
			}
			else if( Screen.width > 1024 && Screen.width <= 1800){
			   		GUI.skin.label.fontSize = 30;
			   		GUI.skin.button.fontSize = 20;
			}
			else if(Screen.width > 1800){
			   		GUI.skin.label.fontSize = 35;
			   		GUI.skin.button.fontSize = 22;
			}
	}

	public virtual void Update() {
		if(Input.GetKeyDown(KeyCode.Escape)){
			Debug.Log("back button");
			Application.LoadLevel(0);
		}
	}
    public virtual void Main(){}
}
