/*
 * Fills this object's TextMesh once at start with one statistics page, selected by inspector
 * flags.
 */
using UnityEngine;

public class Statistics : MonoBehaviour 
{
	public bool strona1;
	public bool strona2;
	public bool strona3;

	// Use this for initialization
	void Start () 
	{
		// Text is built only once, so values saved later in the scene are not shown until the
		// scene reloads.
		Strona();
	}


	/// <summary>
	/// Each true flag overwrites the text, so if several are set the last one wins. If none are
	/// set, the TextMesh keeps its existing text.
	/// </summary>
	void Strona()
	{
		if (strona1)
		{
			// Values are read directly from PlayerPrefs, so missing keys display as 0.
			this.GetComponent<TextMesh>().text = "\t\t\tZombie dwarfs killed\nTotal: "+ PlayerPrefs.GetInt(PlayerPrefsScript.PLAYER_PREFS_SUMA_ZABITYCH) +"\nMinor zombie dwarfs: "+ PlayerPrefs.GetInt(PlayerPrefsScript.PLAYER_PREFS_ZABICI_ZWYKLI) +"\nFlying zombie dwarfs: "+ PlayerPrefs.GetInt(PlayerPrefsScript.PLAYER_PREFS_ZABICI_LATAJACY) +"\nStrong zombie dwarfs: "+ PlayerPrefs.GetInt(PlayerPrefsScript.PLAYER_PREFS_ZABICI_SILNI) +"\nUnderhand  zombie dwarfs: "+ PlayerPrefs.GetInt(PlayerPrefsScript.PLAYER_PREFS_ZABICI_GRUBI) +"\nZombie miners: "+ PlayerPrefs.GetInt(PlayerPrefsScript.PLAYER_PREFS_ZABICI_GORNICY);
		}

		if (strona2)
		{
			// Lists the six scenery counters in key order 0 to 5, paired with their display names.
			this.GetComponent<TextMesh>().text = "\t\tNumber of times played in: \n\nDark Forest: "+ PlayerPrefs.GetInt(PlayerPrefsScript.PLAYER_PREFS_SCENERY_0) +"\nDesert Oasis: "+ PlayerPrefs.GetInt(PlayerPrefsScript.PLAYER_PREFS_SCENERY_1) +"\nMountain Pass: "+ PlayerPrefs.GetInt(PlayerPrefsScript.PLAYER_PREFS_SCENERY_2) +"\nSunken Temple: "+ PlayerPrefs.GetInt(PlayerPrefsScript.PLAYER_PREFS_SCENERY_3) +"\nGraveyard: "+ PlayerPrefs.GetInt(PlayerPrefsScript.PLAYER_PREFS_SCENERY_4)+"\nVillage: "+ PlayerPrefs.GetInt(PlayerPrefsScript.PLAYER_PREFS_SCENERY_5);
		}

		if (strona3)
		{
			// Shows games played per mode, from the counters that ILOSC_MODE increments.
			this.GetComponent<TextMesh>().text = "Classic Mode: "+ PlayerPrefs.GetInt(PlayerPrefsScript.PLAYER_PREFS_ILOSC_CLASSIC_MODE) +"\nTime Mode: "+ PlayerPrefs.GetInt(PlayerPrefsScript.PLAYER_PREFS_ILOSC_TIME_MODE) +"\n";


		}


	}
}
