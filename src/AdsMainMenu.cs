using UnityEngine;
using com.ootii.Messages;


/// <summary>
/// Keeps one persistent ad object, whose AdMobPlugin is stored in a static field and backs the
/// static banner and interstitial calls used elsewhere. Start creates, requests and shows the
/// banner. An interstitial is only requested, and it is shown when the plugin raises
/// InterstitialLoaded.
/// </summary>
public class AdsMainMenu : MonoBehaviour {


	private const string AD_INIT_ID = "ca-app-pub-XXXXXXXXXXXXXXXX/XXXXXXXXXX";
	private const string AD_INIT_ID2 = "ca-app-pub-XXXXXXXXXXXXXXXX/YYYYYYYYYY";
	private const string INTERSTITIAL_ID = "ca-app-pub-XXXXXXXXXXXXXXXX/ZZZZZZZZZZ";
	

	/// <summary>
	/// This is assigned in Start, so the static methods throw a NullReferenceException if they are
	/// called before Start runs.
	/// </summary>
	static AdMobPlugin admob1;



	public void Awake()
	{
		DontDestroyOnLoad(this);
		// A copy that finds another instance already present destroys itself, so later scene loads
		// keep the first object.
		if(FindObjectsOfType(GetType()).Length > 1)
		{
			Destroy(gameObject);
		}
	}
	void Start () {
	
		admob1 = GetComponent<AdMobPlugin>();


        admob1.CreateBanner(AD_INIT_ID, AdMobPlugin.AdSize.SmartBanner, true,INTERSTITIAL_ID,false);
        admob1.RequestAd();
		admob1.ShowBanner ();



	}

	public static void HideAd1()
	{

		admob1.HideBanner ();
	}

	public static void ShowAd1()
	{
		admob1.ShowBanner ();

	}

	public static void InterstitialAd() {


		admob1.RequestInterstitial ();

		}
	


	
	void OnEnable() {
		// Listen for interstitials.
		AdMobPlugin.InterstitialLoaded += HandleInterstitialLoaded;
	}
	
	void OnDisable() {
		// Stop listening for interstitials.
		AdMobPlugin.InterstitialLoaded -= HandleInterstitialLoaded;
	}
	
	void HandleInterstitialLoaded() {

			admob1.ShowInterstitial ();
		
	}




}
