using UnityEngine;
using System.Collections;



/// <summary>
/// Settings screen for choosing touch or tilt steering. The choice is persisted in PlayerPrefs
/// under "default_control".
/// </summary>
[System.Serializable]
public class control_settings : MonoBehaviour {
   	public Texture down_arrow;

   	public GUISkin skin_control ;
   	 	 	    
   	public System.Boolean DropDown;
   	public Texture bg ;                         
  	public Texture panel;
  	public Texture button_touch ; 
  	public Texture button_tilt;
  	public System.String joy_pos;
   	public System.Int32 touch_tilt_select;
   	public System.Int32 touch_control_enable;
   	public System.Int32 left_or_right;
   
	/// <summary>
	/// touch_tilt_select is a small state machine: 0 and 3 show a collapsed Touch or Tilt button, 1
	/// and 2 show the opened two-option list.
	/// </summary>
	public virtual void Start() {
		if(PlayerPrefs.GetString("default_control","touch")=="touch"){
			touch_tilt_select =0;
			touch_control_enable =1;
		}
		else{
			touch_tilt_select =3;
			touch_control_enable=0;
		}
		// left_or_right is read here but nothing in this class draws or changes it.
		if(PlayerPrefs.GetString("position","right")=="right"){
			left_or_right=0;
		}
		else{
			left_or_right=3;
		}
	}

	public virtual void OnGUI() {
		GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), bg, ScaleMode.StretchToFill);
		// The panel is centred: it starts at a quarter of the screen and spans half of it, since
		// 1.5/3 is 0.5.
		GUI.DrawTexture(new Rect(Screen.width/(4),Screen.height/(4),Screen.width * 1.5f /3,Screen.height * 1.5f /3), panel, ScaleMode.StretchToFill);
		GUI.skin=skin_control;
		// This writes into the shared skin asset, so every other screen using skin_control also
		// gets size 18 buttons.
		GUI.skin.button.fontSize=18;
		GUI.Label(new Rect(Screen.width*1.2f/(4) ,Screen.height * 1.2f /  4, Screen.width * 1 /4, Screen.height * 0.6f /(8)),"Select Type");
		if(GUI.Button(new Rect(Screen.width*1.2f/(4) ,Screen.height *2.5f /  4, Screen.width * 0.6f /4, Screen.height * 0.6f /8),"Back")){
			Application.LoadLevel(0);
		}
		if(GUI.Button(new Rect(Screen.width* 2.2f/4 ,Screen.height * 2.5f / 4, Screen.width * 0.6f /4, Screen.height * 0.6f /8),"Play")){
			Application.LoadLevel(7);
		}
		if(touch_tilt_select==1){
			if(GUI.Button(new Rect(Screen.width * 2.2f / 4 ,Screen.height  * 1.2f /4, Screen.width * 0.7f /4, Screen.height * 0.6f /8),"Touch")){
				touch_tilt_select = 0;
			}
			// Only picking the second option saves a preference; clicking the first one just
			// closes the list without writing.
			if(GUI.Button(new Rect(Screen.width*2.2f/(4) , Screen.height * 1.5f / 4 ,Screen.width * 0.6f/ 4, Screen.height *0.6f/  8),"Tilt")){
				PlayerPrefs.SetString("default_control","tilt");
				touch_tilt_select = 3;
				touch_control_enable = 0;
			}
		}
		if(touch_tilt_select==0){
			if(GUI.Button(new Rect(Screen.width*2.2f/(4) ,Screen.height * 1.2f / 4,Screen.width * 0.7f/ 4, Screen.height * 0.6f/  8),"Touch")){
				touch_tilt_select =1;
			}
		}
		// State 2 is the list opened from tilt, so its options are listed in reverse order.
		if(touch_tilt_select==2){
			if(GUI.Button(new Rect(Screen.width*2.2f/(4) ,Screen.height * 1.2f / 4,Screen.width * 0.7f/ 4, Screen.height * 0.6f/  8),"Tilt")){
				touch_tilt_select =3;
			}
			if(GUI.Button(new Rect(Screen.width*2.2f/(4) , Screen.height * 1.5f / 4 ,Screen.width * 0.6f/ 4, Screen.height *  0.6f/  8),"Touch")){
				PlayerPrefs.SetString("default_control","touch");
				touch_control_enable =1;
				touch_tilt_select=0;
				if(PlayerPrefs.GetString("position","right")=="right"){
					left_or_right=0;
				}
				else{
					left_or_right=3;
				}
			}
		}
		if(touch_tilt_select==3){
			if(GUI.Button(new Rect(Screen.width*2.2f/(4) ,Screen.height * 1.2f / 4,Screen.width * 0.7f/ 4, Screen.height * 0.6f/  8),"Tilt")){
				touch_tilt_select =2;
			}
		}
		// Drawn every frame, whatever the state, next to the first option button.
		GUI.DrawTexture(new Rect(Screen.width*2.8f/(4) ,Screen.height * 1.2f / 4, Screen.width * 0.15f/ 4, Screen.height * 0.6f/  8), down_arrow);
    }

	public virtual void Update() {
		if(Input.GetKeyDown(KeyCode.Escape)){
			Debug.Log("back button");
			Application.LoadLevel(0);
		}
	}
	public virtual System.Collections.IEnumerator  check() {
		yield return new WaitForSeconds(30);
	}
    public virtual void Main(){}
}
