/*
 * Holds static, writable configuration values: per-platform ad unit and placement identifiers, app
 * ID and version strings, a purchase product identifier, a date packed into a Vector3Int, a list
 * of scene names and an interstitial interval. Other components read these fields directly.
 */
using BSGameSDK;
using UnityEngine;
using UnityEngine.UI;
using TapjoyUnity;
using GoogleMobileAds.Api;
using UnityEngine.SceneManagement;
using Facebook.Unity;
using UnityEngine.Networking;

public class CommonADS : MonoBehaviour
{
	public static string ANDROIDBannerID = "YOUR_ANDROID_BANNER_ID";
    public static string ANDROIDInterstitialID = "YOUR_ANDROID_INTERSTITIAL_ID";
    public static string ANDROIDIncentivadoID = "YOUR_ANDROID_REWARDED_ID";
    public static string ANDROIDNativoID = "ca-app-pub-3940256099942544/2247696110";
    public static string ANDROIDFacebookBannerID = "YOUR_PLACEMENT_ID";
    public static string ANDROIDFacebookInterstitialID = "YOUR_PLACEMENT_ID";
    public static string ANDROIDFacebookNativoID = "YOUR_PLACEMENT_ID";
    /// <summary>
    /// GetJSON copies the Android app ID and version in its field initializers. A change made here
    /// after a GetJSON is constructed does not reach that instance's request URLs.
    /// </summary>
    public static string ANDROIDAppID = "5238";
	public static string ANDROIDAppVersion = "2";

	public static string IOSBannerID = "ca-app-pub-3940256099942544/2934735716";
	public static string IOSInterstitialID = "ca-app-pub-3940256099942544/4411468910";
	public static string IOSIncentivadoID = "ca-app-pub-3940256099942544/1712485313";
	public static string IOSNativoID = "ca-app-pub-3940256099942544/3986624511";
	public static string IOSFaceBannerID = "YOUR_PLACEMENT_ID";
	public static string IOSFaceInterstitialID = "YOUR_PLACEMENT_ID";
	public static string IOSFacebookNativoID = "YOUR_PLACEMENT_ID";
	public static string IOSAppID = "5238";
	public static string IOSAppVersion = "2";
	public static string IOSNoAdsID = "com.selralin.puzzleblockgame.nopubli";

	public static Vector3Int fechaAparicionBotonMoreApps = new Vector3Int(15,12,2018);
    public static string[] EscenasSinBanner = { "Shop", "Splash" };
    public static int tiempoEntreInters = 60;

}
