/*
 * Places this highlight over the option matching the saved graphics setting: high for 0, low for
 * 1.
 */
using UnityEngine;

public class SettingGlow : MonoBehaviour 
{
	public GameObject low;
	public GameObject high;

	// Use this for initialization
	void Start () 
	{
		if (PlayerPrefs.GetInt(PlayerPrefsScript.PLAYER_PREFS_GRAPHICS) == 0)
		{
			this.transform.position = new Vector3 (high.transform.position.x, high.transform.position.y, this.transform.position.z);
		}
		
		// For any other stored value, the highlight stays where it already is.
		if (PlayerPrefs.GetInt(PlayerPrefsScript.PLAYER_PREFS_GRAPHICS) == 1)
		{
			this.transform.position = new Vector3 (low.transform.position.x, low.transform.position.y, this.transform.position.z);
		}
	}
}
