/*
 * At start, turns this text mesh black when the stored scenery setting is 2.
 */
using UnityEngine;

public class ColorChange : MonoBehaviour {

	// Use this for initialization
	void Start () 
	{
		if (PlayerPrefs.GetInt(PlayerPrefsScript.PLAYER_PREFS_SCENERY) == 2)
		{
			GetComponent<TextMesh>().color = new Color(0, 0, 0);
		}
	}
}
