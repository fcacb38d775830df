/*
 * Shows the loading screen, empties the static object list, and reloads build scene 1.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class RetryButton : MonoBehaviour 
{
	public GameObject loadingScreen;
	
	void OnMouseDown()
	{
		loadingScreen.GetComponent<Collider>().enabled = true;
		loadingScreen.GetComponent<Renderer>().enabled = true;

		// Static lists survive scene loads, so clearing it drops references to objects the reload
		// destroys.
		KrasnalBehavoiur.AllKrasnals.Clear();

		SceneManager.LoadScene(1);
	}
}
