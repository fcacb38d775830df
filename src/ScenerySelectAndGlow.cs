/*
 * At scene start, positions this glow over the saved scenery tile and applies the matching skybox.
 */
using UnityEngine;

public class ScenerySelectAndGlow : MonoBehaviour 
{
	public GameObject[] Scenerie;
	public Material[] skybox; 


	// Use this for initialization
	void Start () 
	{
		Debug.Log ("Scenery: " + PlayerPrefs.GetInt(PlayerPrefsScript.PLAYER_PREFS_SCENERY));

		// A missing key gives 0; the value indexes both Scenerie and skybox, so it must be within
		// both arrays.
		int scenery = PlayerPrefs.GetInt(PlayerPrefsScript.PLAYER_PREFS_SCENERY);

		this.gameObject.transform.position = new Vector3 (Scenerie[scenery].transform.position.x, Scenerie[scenery].transform.position.y, this.transform.position.z);
		
		RenderSettings.skybox = skybox[scenery];
	}
}
