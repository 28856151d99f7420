/*
 * Declares an empty MonoBehaviour component that has only an explicit parameterless constructor.
 */
using BSGameSDK;
using UnityEngine;
using UnityEngine.UI;
using TapjoyUnity;
using GoogleMobileAds.Api;
using UnityEngine.SceneManagement;
using Facebook.Unity;
using UnityEngine.Networking;

public class AdmobNativo : MonoBehaviour
{
	public AdmobNativo()
	{

	}
}
