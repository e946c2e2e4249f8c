/*
 * Sizes and places this object's GUITexture on every GUI pass from the current screen size. Narrow
 * screens get a quarter-width square and wider ones a fifth-width square. Start must run first so
 * that gui is set.
 */
using UnityEngine; 
using System;

[System.Serializable]
public class outter_left : MonoBehaviour {
	
	GUITexture gui;
	// Use this for initialization
	public void Start () {
		
		gui = (GUITexture)GetComponent(typeof(GUITexture));
		print("x="+( Screen.width/5));
		print ("y="+(Screen.width/12));
		
	}
	public void OnGUI ()
	{	
		// Integer division makes this true for widths below 1000 pixels; for example, 999/5 = 199.
		if(Screen.width/5 <200)
		{
			// Only the width and height from this Rect survive, because the next two steps
			// overwrite x and y.
			gui.pixelInset = new Rect(Screen.width*3/4,Screen.height*1/5,Screen.width/4,Screen.width/4);
			
			Rect x_pos = gui.pixelInset;
			// For example, at 800 pixels wide x = 800*0.65/8 = 65 and y = 800*0.55/13 ≈ 33.8.
			x_pos.x = Screen.width * 0.65f/8;
			gui.pixelInset = x_pos;

			Rect y_pos = gui.pixelInset;
			y_pos.y = Screen.width * 0.55f/13;
			gui.pixelInset = y_pos;
			print ("outter_right <200 "+ gui.pixelInset.y);
			
		}
		else
		{
			gui.pixelInset = new Rect(Screen.width*3/4,Screen.height*1/5,Screen.width/5,Screen.width/5);
			
			Rect x_pos = gui.pixelInset;
			x_pos.x = Screen.width * 0.7f/8;
			gui.pixelInset = x_pos;

			Rect y_pos = gui.pixelInset;
			y_pos.y = Screen.width * 0.55f/12;
			gui.pixelInset = y_pos;
			print ("outter_right >200 "+ gui.pixelInset.y);
				
		}
		
	}

}
