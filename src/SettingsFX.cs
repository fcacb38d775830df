/*
 * Shows this effects object only when the saved graphics level is high.
 */
using UnityEngine;

public class SettingsFX : MonoBehaviour 
{
	void Awake()
	{
		// 1 is the low-graphics value set by SettingClick.
		if (PlayerPrefs.GetInt(PlayerPrefsScript.PLAYER_PREFS_GRAPHICS) == 1) 
		{ 
			this.gameObject.SetActive(false); 
		}

		// 0 also covers a missing key.
		if (PlayerPrefs.GetInt(PlayerPrefsScript.PLAYER_PREFS_GRAPHICS) == 0) 
		{ 
			this.gameObject.SetActive(true); 
		}
}
}
