using UnityEngine;
using System.Collections;

[System.Serializable]
public class adjust_joystick_right : MonoBehaviour {
	
	
	private GUITexture gui ;
	private System.Boolean start ;
	private System.Boolean only_once;
	
	/// <summary>
	/// Like the left joystick, this Joystick is enabled only after a one-second delay.
	/// </summary>
	public virtual void Start() {
	    start = false;
		gui = (GUITexture)GetComponent(typeof(GUITexture));
		print((Screen.width / 5));
		only_once = true;
	}

	public virtual void OnGUI() {
		if(Screen.width/5 < 200){
			// The x set here is overwritten with a negative offset: -width/4 on narrow screens,
			// -width/5 otherwise.
			gui.pixelInset = new Rect(Screen.width * 3 /4, Screen.height * 1 / 5, Screen.width / 6, Screen.width /6);
			Rect  x_pos;
			x_pos = gui.pixelInset;
			x_pos.x= -Screen.width/4;
			gui.pixelInset = x_pos;
			Rect  y_pos;
			y_pos = gui.pixelInset;
			y_pos.y= Screen.width/12;
			gui.pixelInset = y_pos;
		}
		else{
			gui.pixelInset = new Rect(Screen.width * 3 / 4, Screen.height * 1 / 5, Screen.width / 8, Screen.width /8);
			Rect x_pos;
			x_pos = gui.pixelInset;
			x_pos.x= -Screen.width/5;
			gui.pixelInset = x_pos;
			Rect y_pos;
			y_pos = gui.pixelInset;
			y_pos.y= Screen.width/12;
			gui.pixelInset = y_pos;
		}

	    if(start){
			if(only_once){
				((Joystick)GetComponent(typeof(Joystick))).enabled = true;
				// Clearing start makes Update start waiting coroutines again; only_once stops any
				// further enabling.
				start = false;
				only_once = false;
				print("ok");
			}
		}
    }

	public virtual void Update() {
	    if(!start)StartCoroutine(this.waiting());
	}

	public virtual System.Collections.IEnumerator waiting (){
	    yield return new WaitForSeconds(1);
	    start = true;
	}
    public virtual void Main(){}
}
