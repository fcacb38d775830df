/*
 * On click, shows the loading screen, hides an ad, sets the global mode from the inspector flags
 * and loads scene 1.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class PlayLevel : MonoBehaviour {

	public GameObject loadingScreen;
	
	public bool m_TimeMode;
	public bool m_ClassicMode;

	public GameObject ads;

	void OnMouseDown ()
	{
		loadingScreen.GetComponent<Collider>().enabled = true;
		loadingScreen.GetComponent<Renderer>().enabled = true;

		AdsMainMenu.HideAd1 ();

		if (m_ClassicMode)
		{
			GameScript.ClassicMode = true;
			GameScript.TimeMode = false;
		}
		
		// With both flags set, time mode wins because it is assigned last.
		if (m_TimeMode)
		{
			GameScript.ClassicMode = false;
			GameScript.TimeMode = true;
		}
		
		SceneManager.LoadScene(1);
	}
}
