// Stand-in for the ad service plug-in: no network and no ads. It keeps whether the banner is shown
// and logs each change; a requested interstitial is loaded at once, and showing it is logged.
using UnityEngine;

public class AdMobPlugin : MonoBehaviour {

	public enum AdSize { SmartBanner }

	public static event System.Action InterstitialLoaded;

	public bool bannerShown;

	public void CreateBanner (string adUnitId, AdSize adSize, bool isTopPosition, string interstitialId, bool isTestDevice) {
		Debug.Log("ads: banner created");
	}

	public void RequestAd () {
		Debug.Log("ads: banner ad requested");
	}

	public void ShowBanner () {
		bannerShown = true;
		Debug.Log("ads: banner shown");
	}

	public void HideBanner () {
		bannerShown = false;
		Debug.Log("ads: banner hidden");
	}

	public void RequestInterstitial () {
		Debug.Log("ads: interstitial requested");
		InterstitialLoaded?.Invoke();
	}

	public void ShowInterstitial () {
		Debug.Log("ads: interstitial shown");
	}
}
