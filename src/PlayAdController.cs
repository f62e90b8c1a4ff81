/*
 * On Awake, it stores itself as the static instance and drives an Android Java ad class. It passes
 * the inspector's banner, test device, ad type and interstitial settings, sets up banner and
 * interstitial ads, then asks for an interstitial to show.
 */
using UnityEngine;

public class PlayAdController : MonoBehaviour {
	private static PlayAdController s_Controller;
	private static AndroidJavaObject jo;
	
	public string adBannerUnitID;
	public string testDeviceID;

	public enum AdTypes {BANNER,SMART_BANNER}
	public AdTypes adType;
	
	public string adInterstitialUnitID;
	private static int iTime;
	
	void Awake () {	
		s_Controller = this; 
		
		jo = new AndroidJavaObject("selnoren.admob.playads"); 
		// adType is sent as its enum name, such as BANNER.
		jo.CallStatic("initializeValues",adBannerUnitID,testDeviceID,""+adType,adInterstitialUnitID);
		jo.CallStatic("initializeBannerAds");
		jo.CallStatic("initializeInterstitialAds");

		jo.CallStatic("displayInterstitial");

	}
	
	void OnGUI() {
	}
}
