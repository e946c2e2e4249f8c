using UnityEngine;
using System.Collections;

[System.Serializable]
public class adjust_joystick_for_left : MonoBehaviour {
	
	private GUITexture gui ;
	private System.Boolean start ;
	private System.Boolean only_once;

	/// <summary>
	/// The Joystick component stays disabled until the one-second wait in waiting has finished.
	/// </summary>
	public virtual void Start() {
	    start = false;
		gui = (GUITexture)GetComponent(typeof(GUITexture));
		print("x="+(Screen.width / 5));
		print("y="+(Screen.width / 12));
		only_once = true;
	}

	/// <summary>
	/// Narrow screens (width/5 &lt; 200, i.e. under 1000 px) get a larger size, width/6. x and y
	/// are then overwritten with width/8 and width/12.
	/// </summary>
	public virtual void OnGUI() {
		if(Screen.width/5 < 200){
			gui.pixelInset = new Rect(Screen.width * 0.5f /4, Screen.height * 1 / 5, Screen.width / 6, Screen.width /6);
			Rect  x_pos;
			x_pos = gui.pixelInset;
			x_pos.x= Screen.width/8;
			gui.pixelInset = x_pos;
			Rect  y_pos;
			y_pos = gui.pixelInset;
			y_pos.y= Screen.width/12;
			gui.pixelInset = y_pos;
		}
		else{
			gui.pixelInset = new Rect(Screen.width * 0.5f /4, Screen.height * 1 / 5, Screen.width / 8, Screen.width /8);
			Rect x_pos;
			x_pos = gui.pixelInset;
			x_pos.x= Screen.width/8;
			gui.pixelInset = x_pos;
			Rect y_pos;
			y_pos = gui.pixelInset;
			y_pos.y= Screen.width/12;
			gui.pixelInset = y_pos;
		}
		if(start){
			if(only_once){
				((Joystick)GetComponent(typeof(Joystick))).enabled = true;
				only_once = false;
			}
		}
    }

	/// <summary>
	/// A new coroutine starts every frame until the first one sets start, so about one second's
	/// worth of frames start waits.
	/// </summary>
	public virtual void Update() {
	    if(!start)StartCoroutine(this.waiting());
	}

	public virtual System.Collections.IEnumerator waiting (){
	    yield return new WaitForSeconds(1);
	    start = true;
	}
    public virtual void Main(){}
}
