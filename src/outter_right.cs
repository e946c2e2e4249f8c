/*
 * Uses the same screen-width rule as outter_left to size the GUITexture, but with a negative x
 * inset so the square is drawn left of the object's anchor. gui is fetched in Start and used on
 * every GUI pass.
 */
using UnityEngine; 
using System;

[System.Serializable]
public class outter_right : MonoBehaviour {
	
	GUITexture gui;
	// Use this for initialization
	public void Start () {
		
		gui = (GUITexture)GetComponent(typeof(GUITexture));
	}
	
	public void OnGUI ()
	{
		
		if(Screen.width/5 <200)
		{
			// The x and y in this Rect are replaced just below; only the square size is kept.
			gui.pixelInset = new Rect(Screen.width*3/4,Screen.height*1/5,Screen.width/4,Screen.width/4);
			
			Rect x_pos = gui.pixelInset;
			// For example, at 800 pixels wide x = -800*1.175/4 = -235.
			x_pos.x = -Screen.width * 1.175f/4;
			gui.pixelInset = x_pos;

			Rect y_pos = gui.pixelInset;
			y_pos.y = Screen.width * 0.55f/13;
			gui.pixelInset = y_pos;
			
		}
		else
		{
			gui.pixelInset = new Rect(Screen.width*3/4,Screen.height*1/5,Screen.width/5,Screen.width/5);
			
			Rect x_pos = gui.pixelInset;
			// For example, at 1200 pixels wide x = -1200*1.43/6 = -286.
			x_pos.x = -Screen.width * 1.43f/6;
			gui.pixelInset = x_pos;

			Rect y_pos = gui.pixelInset;
			y_pos.y = Screen.width * 0.55f/12;
			gui.pixelInset = y_pos;
				
		}
		
	}
	

}
