// Stand-in for the Android ad and billing plugin that the scripts reach through
// AndroidPlugIn.Instance. The phone's ad and billing SDKs are not here: each call is logged, and
// billing answers unpaid, so no purchase is ever reported.
using UnityEngine;

public class AndroidPlugIn
{
    public static readonly AndroidPlugIn Instance = new AndroidPlugIn();

    /// <summary>Whether ads are up.</summary>
    public bool adsShown;

    public void InitAds() => Debug.Log("AndroidPlugIn.InitAds");

    public void StartfullAd()
    {
        adsShown = true;
        Debug.Log("AndroidPlugIn.StartfullAd: ads up");
    }

    public void ShowFullAD() => Debug.Log("AndroidPlugIn.ShowFullAD");

    public void stopBannerAds() => Debug.Log("AndroidPlugIn.stopBannerAds");

    public void destroyAds()
    {
        adsShown = false;
        Debug.Log("AndroidPlugIn.destroyAds: ads removed");
    }

    /// <summary>Asks billing for a purchase; billing answers unpaid, so nothing is reported back.</summary>
    public void InAppPurchase(string payload) => Debug.Log("AndroidPlugIn.InAppPurchase " + payload + ": unpaid");
}
