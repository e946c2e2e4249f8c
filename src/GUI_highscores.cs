/*
 * Shows a top-scores screen. Start launches a coroutine that downloads the list from a web service
 * and flattens it into arr, alternating name and score strings. OnGUI draws up to five ranked rows
 * from arr, the locally saved best score and Back and Submit buttons that load scenes 0 and 6. A
 * failed download sets error_flag, which puts a network error message in the panel instead of
 * rows.
 */
using System.Collections;
using System.Collections.Generic;
using System;
using UnityEngine;

[Serializable]
public class GUI_highscores : MonoBehaviour
{
	

	public Font[] fonts;
	/// <summary>
	/// Flat list alternating player name and score, filled by GetHighScore and read two entries per
	/// row.
	/// </summary>
	public UnityScript.Lang.Array arr = new UnityScript.Lang.Array ();
	public Texture  back_ground;
	public Texture  tornado_name;
	public Texture  myBest_bg;
	public Texture  scores_bg;
	public bool error_flag;
	public GUISkin styleHeading;
	public GUISkin styleContent;
	public GUISkin stylemyscore;
	public GUISkin myscore;
	public void Start ()
	{

		// The coroutine runs up to its first yield inside this call, so arr is cleared at once.
		// Resetting error_flag afterwards does not hide a failure, because the failure is recorded
		// only after the download completes.
		StartCoroutine (GetHighScore ());
		error_flag = false;
	}

	public void OnGUI ()
	{
		GUI.DrawTexture (new Rect (0, 0, Screen.width, Screen.height), back_ground);
		GUI.DrawTexture (new Rect (Screen.width * 0.35f, Screen.height * 0.85f, Screen.width * 0.35f, Screen.height * 0.1f), tornado_name);
		//============ Begin the our main Group =======================//
		GUI.BeginGroup (new Rect (Screen.width * 0.3f, Screen.height * 0.2f, Screen.width * 1, Screen.width * 1), string.Empty);
		GUI.skin = styleHeading;
		// changeFont edits only the active GUI.skin, so it is called again after each skin switch.
		changeFont ();
		//------ Our background box -------//
		GUI.Box (new Rect (0, 0, Screen.width * 0.45f, Screen.height * 0.7f), string.Empty);
		//-------Making Server Error if website not respond -----//
		if (error_flag)
			GUI.Label (new Rect (120, 90, 300, 80), "Network Error!");
		GUI.skin = styleHeading;
		changeFont ();
		GUI.Label (new Rect (Screen.width * 0.12f, Screen.height * 0.04f, Screen.width * 1, Screen.height * 1), "TOP 5 SCORES");
		GUI.skin = styleContent;
		changeFont ();
		//------Starting Fetching Data from Array -------//
		int i = 0;
		int j = 1;
		// GetInt yields 0 when no best score has been saved.
		int userScore = PlayerPrefs.GetInt ("HighScore");
		int icount = 0;
		// Each row consumes two entries: the name at i and the score at i+1, where the assignment
		// inside the index advances i so the loop step lands on the next name. Since i runs 0, 2,
		// 4, and so on, rows sit 5% of the screen height apart, j numbers them 1 to 5, and icount
		// stops after five.
		for (i = 0; i < arr.length; i = i + 1) {
			if (icount < 5) {
				GUI.Label (new Rect (Screen.width * 0.04f, Screen.height * 0.1f + i * Screen.height * 0.025f, Screen.width * 1, Screen.height * 1), string.Empty + j++, styleContent.GetStyle ("Label"));
				GUI.Label (new Rect (Screen.width * 0.08f, Screen.height * 0.1f + i * Screen.height * 0.025f, Screen.width * 1, Screen.height * 1), string.Empty + arr [i], styleContent.GetStyle ("Label"));
				//Displaying Score of Player //
				GUI.Label (new Rect (Screen.width * 0.32f, Screen.height * 0.1f + i * Screen.height * 0.025f, Screen.width * 1, Screen.height * 1), string.Empty + arr [i = i + 1], styleContent.GetStyle ("Label"));
				icount++;
			} else
				break;
		}
		//================my Best Score==========//

		GUI.skin = stylemyscore;

		// Label size for the best-score box; the last two checks are independent, so widths 851 to
		// 854 end at 24.
		if (Screen.width <= 320)
			GUI.skin.label.fontSize = 8;
		else if (Screen.width > 320 && Screen.width <= 480)
			GUI.skin.label.fontSize = 12;
		else if (Screen.width > 480 && Screen.width <= 854)
			GUI.skin.label.fontSize = 16;
		if (Screen.width > 850 && Screen.width <= 1024)
			GUI.skin.label.fontSize = 24;
		if (Screen.width > 1024)
			GUI.skin.label.fontSize = 25;

		GUI.Box (new Rect (Screen.width * 0.06f, Screen.height * 0.43f, Screen.width * 0.33f, Screen.height * 0.15f), " ");

		GUI.Label (new Rect (Screen.width * 0.14f, Screen.height * 0.44f, Screen.width * 1, Screen.height * 1), "MY BEST SCORE");

		GUI.skin = myscore;
		changeFont ();
		GUI.Label (new Rect (Screen.width * 0.185f, Screen.height * 0.48f, Screen.width * 1, Screen.height * 1), string.Empty + userScore);
		//-----Back Button---------//
		GUI.skin = styleContent;
		changeFont ();
		// Both buttons are read inside the group but handled after EndGroup: Back loads scene 0
		// and Submit loads scene 6.
		bool back = GUI.Button (new Rect (Screen.width * 0.092f, Screen.height * 0.525f, Screen.width * 0.09f, Screen.height * 0.045f), "Back");
		//------Submit Button --------//
		bool sub = GUI.Button (new Rect (Screen.width * 0.275f, Screen.height * 0.525f, Screen.width * 0.09f, Screen.height * 0.045f), "Submit");
		//------ GUI Group END --------//
		GUI.EndGroup ();


		//------Back Button ACTION---------//
		if (back)
			Application.LoadLevel (0);

		//-------Submitt BUTTON ACTION--
		if (sub)
			Application.LoadLevel (6);
	}

	/// <summary>
	/// Coroutine that downloads the score list and pushes its name and score fields into arr, or
	/// sets error_flag when the request reports an error.
	/// </summary>
	public IEnumerator GetHighScore ()
	{
		//-----------Clear old gue_list---------//
		arr.Clear ();
		//-------- URL for getting the Score Array from Server ----------//
		string url = "http://www.calvolia.com/zyquedws/Service1.svc/toptentornadoscores";

		//--------Download the Data-------//
		WWW www = new WWW (url);

		// Yielding the request suspends the coroutine until the download finishes.
		yield return www;

		print (www.text);

		//-----If Server is Working-----//
		if (www.error == null) {
		
			//------ Conveting our Jason From String for Exrating the Data -----//
			string jsonString = www.text;
		
			// Flattens the reply by stripping JSON syntax:
			// [{"Name":"A","score":10},{"Name":"B","score":5}] becomes A,10},B,5}, and the split
			// on '}' then gives "A,10", ",B,5" and "".
			jsonString = jsonString.Replace ("[", string.Empty);
			jsonString = jsonString.Replace ("]", string.Empty);
			jsonString = jsonString.Replace ("\"", string.Empty);
			jsonString = jsonString.Replace ("{Name:", string.Empty);
			jsonString = jsonString.Replace ("score:", string.Empty);
			//------Clean my String -------//
			jsonString.Replace (",{", string.Empty);		
			string[] userScore = jsonString.Split ('}');
		
			//------Get data from array for the UI display - Final --------//
		
			int i, j;
			for (i = 0; i < userScore.Length; i++) {
				// Chunks of two characters or fewer, such as the empty tail after the last brace,
				// are skipped. Empty fields left by a leading comma are dropped, so the example
				// yields A, 10, B, 5.
				if (userScore [i].Length > 2) {
					string[] myArr = userScore [i].Split (',');
					for (j = 0; j < myArr.Length; j++) {
					
						if (myArr [j].Length > 0)
							arr.Push (myArr [j]);
					}
				}
			}
		}  
	//----- Server ERROR -----//
		else
			error_flag = true;
	}

	/// <summary>
	/// Sets label, button and text field sizes on the current skin by width band; because this is
	/// an else-if chain, the 720P branch is only reached for widths 855 to 1024.
	/// </summary>
	public void changeFont ()
	{
		//------------ Adjust FONT Size Based SCALING -----//
		if (Screen.width <= 320) {
			GUI.skin.label.fontSize = 7;
			GUI.skin.button.fontSize = 6;
			GUI.skin.textField.fontSize = 6;
		}
		else if (Screen.width > 320 && Screen.width <= 480) {
			GUI.skin.label.fontSize = 12;
			GUI.skin.button.fontSize = 10;
			GUI.skin.textField.fontSize = 12;
		}
		else if (Screen.width > 480 && Screen.width <= 854) {
			GUI.skin.label.fontSize = 18;
			GUI.skin.button.fontSize = 17;
			GUI.skin.textField.fontSize = 18;
		}
		//------ 720P ------//
		else if (Screen.width > 800 && Screen.width <= 1024) {
			GUI.skin.label.fontSize = 22;
			GUI.skin.button.fontSize = 20;
			GUI.skin.textField.fontSize = 20;
		}
		else if (Screen.width > 1024 && Screen.width <= 1800) {
			GUI.skin.label.fontSize = 25;
			GUI.skin.button.fontSize = 23;
			GUI.skin.textField.fontSize = 22;
		}
		
		else if (Screen.width > 1800) {
			GUI.skin.label.fontSize = 30;
			GUI.skin.button.fontSize = 27;
			GUI.skin.textField.fontSize = 25;
		}
	}



}
