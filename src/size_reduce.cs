/*
 * Shrinks the player while REDUCE_SIZE_ON is 1, and from 300 s after Start on for good once
 * killer_wave is set. Each qualifying unpaused Update starts a reduce coroutine. After half a
 * second, reduce sets GUI_draw's DOWN flag and an OFFSET chosen by LEVEL, doubled during the
 * killer wave. It then trims the controller's radius, height and center z by 0.1 and lowers both
 * keyboard speeds, each down to a floor.
 */
using UnityEngine;
using System.Collections;
using System;

[System.Serializable]
public class size_reduce : MonoBehaviour {
	public CharacterController controller;
	public  GameObject body;
	public GameObject @base;
	public static bool ZERO_SIZE = false;
	public int count;
	public static int REDUCE_SIZE_ON;
	public int killer_wave;
	
	public System.Collections.IEnumerator killer_wave_function()
	{
		yield return new WaitForSeconds (300);
		killer_wave = 1;
	}
	public void Start () 
	{
		killer_wave = 0;
		// After 300 s killer_wave becomes 1, so shrinking then runs every unpaused frame.
		StartCoroutine_Auto(killer_wave_function());
	}
	
	public void Update () 
	{
		// The controller is fetched anew each frame and read by the reduce coroutines.
		controller = (CharacterController)GetComponent(typeof(CharacterController));
		if(!GUI_draw.PAUSE)
		{
		if (REDUCE_SIZE_ON == 1)
		{
			// A new coroutine starts every qualifying frame, so they overlap; at 60 fps about 60
			// finish each second, taking off about 6 units of radius per second.
			StartCoroutine_Auto(reduce());
		}
		else if (killer_wave == 1)
		{
			StartCoroutine_Auto(reduce());
		}
		}
		if (ZERO_SIZE)
		{
			print ("call from size reduce script======================");
		}
	}
	
	public System.Collections.IEnumerator reduce()
	{	
		yield return new WaitForSeconds(.5f);
		
		if (killer_wave == 0)
		{
			
			if(point_monitor.LEVEL == 1)
			{
				GUI_draw.DOWN = true;
				GUI_draw.OFFSET = .3f;
			}
			if(point_monitor.LEVEL == 2)
			{
				GUI_draw.DOWN = true;
				GUI_draw.OFFSET = .1f;
			}
			if(point_monitor.LEVEL == 3)
			{
				GUI_draw.DOWN = true;
				GUI_draw.OFFSET = .1f;
			}
			if(point_monitor.LEVEL == 4)
			{
				GUI_draw.DOWN = true;
				GUI_draw.OFFSET = .2f;
			}
		}
		else
		{
			if(point_monitor.LEVEL == 1)
			{
				GUI_draw.DOWN = true;
				GUI_draw.OFFSET = .6f;
			}
			if(point_monitor.LEVEL == 2)
			{
				GUI_draw.DOWN = true;
				GUI_draw.OFFSET = .2f;
			}
			if(point_monitor.LEVEL == 3)
			{
				GUI_draw.DOWN = true;
				GUI_draw.OFFSET = .2f;
			}
			
			if(point_monitor.LEVEL == 4)
			{
				GUI_draw.DOWN = true;
				GUI_draw.OFFSET = .4f;
			}
		}
		
		// Radius and height shrink only while both exceed 10; for example, a radius of 10.05 stops
		// them both.
		if(controller.radius > 10 && controller.height > 10)
		{
			
			
			controller.radius = controller.radius - 0.1f;
			controller.height = controller.height - 0.1f;
			Vector3 tempCenter = controller.center;
			tempCenter.z = controller.center.z - 0.1f;
			controller.center = tempCenter;
			
			
		}
		
		if(follow_it.DISTANCE >50 && follow_it.HEIGHT >50 )
		{
		}
		
		// SPEED is lowered only while it is above 100, and ROTATE_SPEED only while it is above 2.
		if(control_keyboard.SPEED > 100)
		{
			control_keyboard.SPEED = control_keyboard.SPEED -.1f;
		}
		
		if(control_keyboard.ROTATE_SPEED > 2)
		{
			control_keyboard.ROTATE_SPEED = control_keyboard.ROTATE_SPEED -.1f;
		}
		
		if( body.particleEmitter.maxSize > .93f)
		{
		}
		
		if(point_monitor.LEVEL == 1)
		{
			
		}
		
		if(point_monitor.LEVEL == 2)
		{
			
		}
		
		if(point_monitor.LEVEL == 3)
		{
			
		}
		
		if(point_monitor.LEVEL == 4)
		{
			
		}
		
		

	}
}
