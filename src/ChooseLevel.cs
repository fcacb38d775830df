/*
 * Clicking this level tile stores its levelNumber as the chosen scenery, applies its skybox, and
 * moves the glow highlight to this tile's x and y.
 */
using UnityEngine;

public class ChooseLevel : MonoBehaviour 
{
	public int levelNumber;
	public Material skybox; 
	public GameObject glow;

	void OnMouseDown()
	{
		PlayerPrefs.SetInt (PlayerPrefsScript.PLAYER_PREFS_SCENERY, levelNumber);
		Debug.Log ("Scenery: " + PlayerPrefs.GetInt(PlayerPrefsScript.PLAYER_PREFS_SCENERY));

		RenderSettings.skybox = skybox;

		glow.transform.position = new Vector3 (this.transform.position.x, this.transform.position.y, glow.transform.position.z);
	}
}
