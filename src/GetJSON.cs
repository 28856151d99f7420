/*
 * Keeps one persistent instance that downloads two JSON documents from URL_BASE, a network list
 * and an ad configuration, and then serves rotating banner and interstitial page URLs. Awake
 * enforces the single instance and subscribes to scene changes. The Start coroutine fetches and
 * parses both documents. If either document fails to parse, each later scene change runs the
 * download again. The getters return defaults or null until a load succeeds.
 */
using System.Collections;
using System.Collections.Generic;
using SimpleJSON;
using UnityEngine;
using UnityEngine.SceneManagement;
using System;
using UnityEngine.Networking;


public class GetJSON : MonoBehaviour {

	private string urlRedes;
	private string urlPubli;

	private int numBanners;
	private int numInters;
	private int bannerActual;
	private int interActual;

	private int numRedes;
	private string[] redes;

	private string cascadaBannerSTR;
	private string cascadaInterSTR;

	private int[] cascadaBanner;
	private int[] cascadaInter;

	private string AndroidAppID = CommonADS.ANDROIDAppID;
	private string AndroidAppVersion = CommonADS.ANDROIDAppVersion;

	private SimpleJSON.JSONNode myJSON;
	private SimpleJSON.JSONNode redesJSON;

	public string URL_BASE = "https://publi-server.example/publi/";

	public static GetJSON instance;

	void Awake()
	{
		//Check if there is already an instance
		if(instance == null)
		//if not, set it to this.
		instance = this;
		//If instance already exists:
		else if(instance != this)
		{
		//Destroy this, this enforces our singleton pattern so there can only be one instance.
		Destroy(gameObject);
		// Returning here keeps the duplicate from calling DontDestroyOnLoad and from subscribing
		// its own OnSceneChanged handler.
		return;
		}

		//Sets this to not be destroyed when reloading scene
		DontDestroyOnLoad(gameObject);

		UnityEngine.SceneManagement.SceneManager.activeSceneChanged
                                 += OnSceneChanged;
	}

	void OnSceneChanged(Scene a, Scene b)
	{
			
		if(myJSON==null || redesJSON == null)
		{
            // Starting the coroutine by name works because Start returns IEnumerator.
            StartCoroutine("Start");
		}
	}

	IEnumerator Start()
	{
		setUrl ();
		redes = new string[5];

		using (WWW www = new WWW(urlRedes))
		{
			yield return www;
			redesJSON = JSON.Parse(www.text);
		}

        using (WWW www = new WWW(urlPubli))
        {
			yield return www;
			myJSON = JSON.Parse(www.text);

			if (myJSON != null && redesJSON != null) {
				numBanners = myJSON ["numBanners"].AsInt;
				numInters = myJSON ["numInters"].AsInt;
				numRedes = redesJSON ["numRedes"].AsInt;

				// Keys "0" to "4" are read. The cascade strings are overwritten on each pass, so
				// only the values under "4" reach the splits below.
				for (int i = 0; i < 5; i++) {
					Debug.Log ("Es este el null?");
					redes [i] = redesJSON ["redes"] [i.ToString ()];

					Debug.Log ("No, no es este.");
					cascadaBannerSTR = myJSON ["cascadaBanner"] [i.ToString ()];
					cascadaInterSTR = myJSON ["cascadaInter"] [i.ToString ()];
				}

				cascadaBanner = new int[numBanners];

				// A colon-separated string such as "2:0:1" gives {2,0,1}. The array is sized
				// numBanners, so extra pieces overflow it and missing pieces stay 0. A non-numeric
				// piece makes int.Parse throw.
				var split = cascadaBannerSTR.Split (':');
				int j = 0;
				foreach (string st in split) {

					cascadaBanner [j] = int.Parse (st);
					j++;

				}

				cascadaInter = new int[numInters];

				split = cascadaInterSTR.Split (':');

				j = 0;
				foreach (string st in split) {

					cascadaInter [j] = int.Parse (st);
					j++;

				}

				Debug.Log ("Resolviendo...");
			}
		}
	}

	public string getInterstitial()
	{

		// The entry is read at the current index, and then the index advances. With numInters = 3,
		// successive calls use 0,1,2,0.
		string result = myJSON ["inters"] [interActual.ToString()];

		interActual++;

		if (interActual >= numInters) {
			
			interActual = 0;

		}


		// Each entry is a file name that is resolved under URL_BASE plus "htmls/".
		result = URL_BASE + "htmls/" + result;

		return result;
	}

	public string getBanner()
	{

        // Banners rotate the same way as interstitials.
        string result = myJSON ["banners"] [bannerActual.ToString()];

		bannerActual++;

		if (bannerActual >= numBanners) {

			bannerActual = 0;

		}

		result = URL_BASE + "htmls/" + result;

		return result;
	}




	private void setUrl()
	{

		// Both URLs are built from URL_BASE when Start runs, so an inspector value set before then
		// is used.
		urlRedes = URL_BASE + "getInfoFromApp.php?AndroidAppID="+AndroidAppID+"&AndroidAppVersion="+AndroidAppVersion;
		urlPubli = URL_BASE + "getPubli.php?AndroidAppID="+AndroidAppID+"&AndroidAppVersion="+AndroidAppVersion;
	}

	public int getNumRedes()
	{
		return numRedes;
	}

	/// <summary>
	/// Returns the stored array itself, which is null before a successful load.
	/// </summary>
	public int[] getCascadaBanner()
	{
		return cascadaBanner;
	}

	public int[] getCascadaInter()
	{

		return cascadaInter;
	}

	public string[] getRedesNombres()
	{
		return redes;
	}
}
