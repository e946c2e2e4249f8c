/*
 * Shows the menu buttons for ads and starts or removes ads through the Android plugin, based on
 * the saved "adRemove" flag. Start starts ads at most once per run, and OnGUI redraws the buttons
 * on every GUI event. OnGUI also removes ads once after a purchase and sends clicks to the
 * purchase component or a store page.
 */
using System;
using UnityEngine;

[Serializable]
public class AdManager : MonoBehaviour
{
    public GUISkin skin_extra;

    public GameObject ad_remove_call;

    public Texture remove_ad;

    public Texture remove_ad_click;

    public Texture rate_game;

    public Texture more_games;

    /// <summary>
    /// Holds a boxed number; OnGUI destroys ads only while it equals int 0, then stores 1 so
    /// destroyAds is not called again on later GUI events.
    /// </summary>
    [NonSerialized]
    public static object AD_REMOVED;

    /// <summary>
    /// Being static, it keeps its value across scene reloads, so the ad start in Start runs only on
    /// the first load of a run.
    /// </summary>
    [NonSerialized]
    public static bool ONE_TIME_CALL = true;

    [NonSerialized]
    public static int AD_START;

    public string moreGamesURL;

    public string rateURL;

    [NonSerialized]
    public static bool SampleRetried;

    public object UnusedSlot;

    public void Start()
    {
        moreGamesURL = "market://search?q=pub:Calvolia+Inc";
        rateURL = "market://details?id=com.calvolia.tornadotrouble";
        // GetInt returns 0 when the key is missing, so ads start until something writes 1.
        if (PlayerPrefs.GetInt("adRemove") == 0 && ONE_TIME_CALL)
        {
            AndroidPlugIn.Instance.InitAds();
            AndroidPlugIn.Instance.StartfullAd();
            ONE_TIME_CALL = false;
            Debug.Log("banner call from game start");
        }
    }

    public void OnGUI()
    {
        GUI.skin = skin_extra;
        GUI.depth = -1;
        bool removeAdClicked = false;
        if (PlayerPrefs.GetInt("adRemove") == 1)
        {
            if (AD_REMOVED != null && AD_REMOVED.Equals(0))
            {
                AndroidPlugIn.Instance.destroyAds();
                Debug.Log("Ad removed by tornado trouble");
                AD_REMOVED = 1;
            }
        }
        else
        {
            // At 800x480 this button sits at x 600, y 67.2, with size 160 by 96; the x and width
            // use integer division.
            removeAdClicked = GUI.Button(new Rect(Screen.width * 3 / 4, Screen.height * 0.14f, Screen.width * 1 / 5, Screen.height * 0.2f), remove_ad);
        }
        bool moreGamesClicked = GUI.Button(new Rect(Screen.width * 3 / 4, Screen.height * 6 / 8, Screen.width * 1 / 5, Screen.height * 0.2f), more_games);
        // x is width/8, e.g. 100 on an 800-wide screen, which places this button on the left at
        // the same height as More Games.
        bool rateClicked = GUI.Button(new Rect(Screen.width * 0.5f / 4, Screen.height * 6 / 8, Screen.width * 1 / 5, Screen.height * 0.2f), rate_game);
        if (removeAdClicked)
        {
            if (PlayerPrefs.GetInt("adRemove") == 1)
            {
                print("things purchased");
            }
            else
            {
                print("things to purchase");
                // Expects a pluginCall component on the same GameObject to run the purchase.
                var plugin = (pluginCall) GetComponent(typeof(pluginCall));
                plugin.IAP_call_tornados_special();
            }
        }
        if (moreGamesClicked)
        {
            Application.OpenURL(moreGamesURL);
            Debug.Log("b");
        }
        if (rateClicked)
        {
            Application.OpenURL(rateURL);
            Debug.Log("c");
        }
    }

    public void Update()
    {
    }

    public void stop_ad()
    {
        AndroidPlugIn.Instance.stopBannerAds();
        Debug.Log("stop ad");
    }
}
