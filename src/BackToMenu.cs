using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// Clicking shows the loading screen, shows the banner, sometimes requests an interstitial and then
/// loads scene levelNumber.
/// </summary>
public class BackToMenu : MonoBehaviour {

	public int levelNumber;
	public GameObject loadingScreen;

	public static int adscounter = 0;

	void  OnMouseDown () 
	{

		adscounter++;

		loadingScreen.GetComponent<Collider> ().enabled = true;
		loadingScreen.GetComponent<Renderer> ().enabled = true;

		AdsMainMenu.ShowAd1 ();
		
		// adscounter is static, so the count carries across scenes, and an interstitial is
		// requested on the 4th, 9th and 14th click and every fifth after that.
		if(adscounter % 5 == 4)
		AdsMainMenu.InterstitialAd ();

		
		SceneManager.LoadScene(levelNumber);
	}
}
