/*
 * Draws a full-screen help page with a background, a title image, a text box and an OK button that
 * returns to scene 0. On each GUI event it picks font sizes from the screen width before it draws
 * the labels.
 */
using System;
using UnityEngine;

[Serializable]
public class help : MonoBehaviour
{
    public Texture back_ground;

    public Texture tornado_name;

    public Texture help_bg;

    public GUISkin HelpSkin;

    public void OnGUI()
    {
        GUI.DrawTexture(new Rect(0f, 0f, Screen.width, Screen.height), back_ground);
        GUI.DrawTexture(new Rect(Screen.width * 0.35f, Screen.height * 0.88f, Screen.width * 0.35f, Screen.height * 0.1f), tornado_name);
        // The font size changes below are written into this skin's own label and button styles, so
        // they stay on the assigned skin after this screen.
        GUI.skin = HelpSkin;
        GUI.Box(new Rect(Screen.width * 0.23f, Screen.height * 0.15f, Screen.width * 0.6f, Screen.height * 0.72f), string.Empty);
        // Bands are checked in order and the first match wins: a width of 1280 falls in the 1024
        // to 1800 band and gets label 22, button 18. A width above 854 and up to 1024 gets 19 and
        // 15.
        if (Screen.width <= 320)
        {
            GUI.skin.label.fontSize = 5;
            GUI.skin.button.fontSize = 5;
        }
        else if (Screen.width > 320 && Screen.width <= 480)
        {
            GUI.skin.label.fontSize = 10;
            GUI.skin.button.fontSize = 8;
        }
        else if (Screen.width > 480 && Screen.width <= 854)
        {
            GUI.skin.label.fontSize = 16;
            GUI.skin.button.fontSize = 14;
        }
        else if (Screen.width > 800 && Screen.width <= 1024)
        {
            GUI.skin.label.fontSize = 19;
            GUI.skin.button.fontSize = 15;
        }
        else if (Screen.width > 1024 && Screen.width <= 1800)
        {
            GUI.skin.label.fontSize = 22;
            GUI.skin.button.fontSize = 18;
        }
        else if (Screen.width > 1800)
        {
            GUI.skin.label.fontSize = 25;
            GUI.skin.button.fontSize = 21;
        }
        GUI.Label(new Rect(Screen.width * 0.5f, Screen.height * 0.18f, Screen.width * 0.1f, Screen.height * 0.3f), "HELP");
        GUI.Label(new Rect(Screen.width * 0.3f, Screen.height * 0.25f, Screen.width * 0.5f, Screen.height * 0.5f), "Flatten the city! Use the tornado to destroy cars, planes, ships and buildings.\nThe more you destroy, the bigger your tornado gets.\nUse Tilt or Joysticks to control the tornado.\nIf you don't destroy quickly enough, you’ll run out of energy.\n");
        if (GUI.Button(new Rect(Screen.width * 0.48f, Screen.height * 0.76f, Screen.width * 0.1f, Screen.height * 0.06f), "OK"))
        {
            // Loads the first scene in the build list.
            Application.LoadLevel(0);
        }
    }
}
