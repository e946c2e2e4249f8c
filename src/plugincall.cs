/*
 * Starts an in-app purchase through AndroidPlugIn with a random payload and takes string messages
 * back about purchases and ads. Other code requests the purchase by setting the static
 * CALL_IAP_GOOGLE to 1; Update then calls the plugin once, guarded by temp_single_run. A reply of
 * "Purchased", or "PurchasedSuccess" followed by the payload last made, stores adRemove as 1 in
 * PlayerPrefs and removes ads. Each reply is also kept in msg.
 */
using UnityEngine; 
using System; 


[Serializable]
public class pluginCall : MonoBehaviour {
	[NonSerialized]
	public static int CALL_IAP_GOOGLE;
	public int temp_single_run;
	public string ad;
	public string msg = String.Empty;
	public string check = "1";
	public string textforPayLoad;
	public string payLoadCheck;
	public string buttonLabel = "Inapp purchase";
	public string randomString;
	public bool purchase;

	public virtual void Start() {
		// Start resets the static request flag, so a request set before this component starts is
		// dropped.
		CALL_IAP_GOOGLE = 0;
		temp_single_run = 0;
		textforPayLoad = String.Empty;
		purchase = false;
		msg ="checking return";
		payLoadCheck = String.Empty;
	}

	/// <summary>
	/// Builds five characters, each picked from the palette by a random index, and keeps them in
	/// payLoadCheck for InappManager to match.
	/// </summary>
	public virtual string RandomPayload() {
		string text = String.Empty;
	 	string palette = "ABCDEFGHIJKLMNOPQRSTUVWXYZabcdefghijklmnopqrstuvwxyz0123456789";

		for(int i = 0; i < 5; i++) {
			text+=palette[UnityEngine.Random.Range(0,60)];
		}
		payLoadCheck = text;
		
		Debug.Log("text ="+text+ "   paloadcheck"+payLoadCheck);
		return text;
	}

	public virtual void IAP_call_tornados_special() {

		// Making a new payload here overwrites payLoadCheck, so only a reply for the latest
		// request can match below.
		AndroidPlugIn.Instance.InAppPurchase(RandomPayload());

		
   }

	public virtual void InappManager(object unityInAppMessage) {
		// The cast throws if the message is not a string; Equals below then compares text, as the
		// runtime type is string.
		msg = (string)unityInAppMessage;
		if (unityInAppMessage.Equals("Failed")) {
		}

		if (unityInAppMessage.Equals("Success")) {
			 Debug.Log("IAP  purchase sucess");
		}

		if (unityInAppMessage.Equals("Purchased")) {
			  PlayerPrefs.SetInt("adRemove", 1);
			  AndroidPlugIn.Instance.destroyAds();
		}

		if (unityInAppMessage.Equals("LaunchPurchaseStart")) {
		}

		 // With payload "aB3xQ" this matches only the message "PurchasedSuccessaB3xQ".
		 if (unityInAppMessage.Equals("PurchasedSuccess" + payLoadCheck)) {
			   PlayerPrefs.SetInt("adRemove", 1);
			   AndroidPlugIn.Instance.destroyAds();
		 }
	}

	//full ad
	public virtual void FullAd(object unityAdMessage) {
		// Every ad message is kept in msg, whichever branch it then takes.
		msg = (string)unityAdMessage;
		 if (unityAdMessage.Equals("FullAdRecieved")) {
			return;
		 }

	 	if (unityAdMessage.Equals("FullAdFailed")) {
		    return;
	 	}

		if (unityAdMessage.Equals("FullAdClosed")) {
			//full ad closed
		}

	}
	//banner ad
	public virtual void BannerAd(object unityAdMessage) {
		// Each banner message is kept in msg; several also write a line to the log.
		msg = (string)unityAdMessage;
		if (unityAdMessage.Equals("AmazonBannerAd")) {
			  Debug.Log("$$$$$$$$$$$$$ Amazon AD recived $$$$$$$$$$$$$$$$$$$$");
		}

		if (unityAdMessage.Equals("SamsungBannerAd")) {
			  Debug.Log("$$$$$$$$$$$$$ samsung banner AD $$$$$$$$$$$$$$$$$$$$");
		}

		if (unityAdMessage.Equals("GoogleBannerAd")) {
		
		}

		if (unityAdMessage.Equals("SamsungBannerRecieved")) {
			   Debug.Log("$$$$$$$$$$$$$ samsung banner AD recived $$$$$$$$$$$$$$$$$$$$");
		}

		if (unityAdMessage.Equals("GoogleBannerRecieved")) {
			   //banner ad is shown
		}

		if (unityAdMessage.Equals("BannerAdStop")) {
			   //banner ad stopped
		}

		if (unityAdMessage.Equals("BannerAdStart")) {
			  Debug.Log("$$$$$$$$$$$$$ Baner AD start $$$$$$$$$$$$$$$$$$$$");
		}

		if (unityAdMessage.Equals("BannerAdDestroy")) {
			 Debug.Log("$$$$$$$$$$$$$ banner ad destroy $$$$$$$$$$$$$$$$$$$$");
		}
	}

	public virtual void OnGUI() {
	}

	public virtual void Update() {

	// temp_single_run is only reset in Start, so one request fires at most once per Start even
	// while CALL_IAP_GOOGLE stays 1.
	if( CALL_IAP_GOOGLE == 1 && temp_single_run == 0 ) {
        AndroidPlugIn.Instance.InAppPurchase(RandomPayload());		
        Debug.Log("CALL from plugin call update");
		temp_single_run =1;
		}

     }
}
