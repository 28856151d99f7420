/*
 * Holds static, process-wide settings: a PC flag, device-type names, leaderboard and app
 * identifiers, ad-network keys, a bundle id and a gravity value; its Start and Update do nothing.
 */
using UnityEngine;

public class Const : MonoBehaviour {

	
	/// <summary>
	/// False unless other code sets it at runtime.
	/// </summary>
	public static bool IS_PC = false;
	
	
	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	/// <summary>
	/// Starts empty; meant to hold one of the three device names below.
	/// </summary>
	public static string deviceType=string.Empty;
	public static string IPAD="ipad";
	public static string IPHONE="iphone";
	public static string IPHONE5="iphone5";
	
	public static string LEADER_BOARD_ID = "com.melrerel.energyNode";
	public static int appid = 0;
    public static string wp8ID = "00000000-0000-0000-0000-000000000000";
	public static string AdmobIdIOS="ADMOB_ID_IOS";
	public static string AdmobIdAndriod="ADMOB_ID_ANDROID";
	
	//chart boost
	public static string CBIdIOS="CHARTBOOST_APP_ID_IOS";
	public static string CBSigIOS="CHARTBOOST_APP_SIGNATURE_IOS";
	
	public static string CBIdAndroid="CHARTBOOST_APP_ID_ANDROID";
	public static string CBSigAndriod="CHARTBOOST_APP_SIGNATURE_ANDROID";
	
	public  static string AndroidBuddleId="com.melrerel.energyNode";
	public static int Gravity=10;
}
