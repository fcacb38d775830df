/*
 * Shows one achievement tile whose texture follows the unlocked flag stored in PlayerPrefs.
 * Clicking the tile writes the achievement's key and description into the shared Opis text and
 * moves Glow onto it. While the achievement is locked, each progress flag that is set adds a line
 * of the form (current/liczba), reading its counter from PlayerPrefs. The tile marked pierwszy
 * also fills Opis once in Start, so the panel has text before any click.
 */
using UnityEngine;

public class AchievementWall : MonoBehaviour {

	//używane przez achievement List
	public int AchievID;
	/// <summary>
	/// This is a shared text panel, and both Start on the pierwszy tile and every click replace its
	/// whole text.
	/// </summary>
	public GameObject Opis;
	public GameObject Glow;
	public Texture Locked;
	public Texture Unlocked;
	/// <summary>
	/// Only the tile with this set writes to Opis in Start.
	/// </summary>
	public bool pierwszy; 



	//używane przez detect i pages

	public int liczba;

	/// <summary>
	/// Each flag picks one PlayerPrefs counter to show against liczba as progress. Several set
	/// flags add several lines, and with no flag set no progress line appears.
	/// </summary>
	public bool SUMA_ZABITYCH;
	public bool ILOSC_CM_INT;
	public bool ILOSC_TM_INT;
	public bool HIGHSCORE;
	public bool HIGHSCORE_TM;
	public bool Zabici_Latajacy;
	public bool Zabici_Silni;
	public bool Zabici_Gornicy;
	public bool Zabici_Grubi;
	public bool Zabici_Zwykli;
	public bool Zabici_Booster_Lod;
	public bool Zabici_Booster_Laser;
	public bool Zabici_Booster_Swipe;
		// Use this for initialization
	void Start () {

		// A stored value of 0 shows Locked and 1 shows Unlocked, and any other value leaves the
		// material's texture as it was.
		if (PlayerPrefs.GetInt (PlayerPrefsScript.PLAYER_PREFS_ACHIEVEMENT [AchievID]) == 0) 
						gameObject.GetComponent<Renderer> ().material.mainTexture = Locked;


		if (PlayerPrefs.GetInt (PlayerPrefsScript.PLAYER_PREFS_ACHIEVEMENT [AchievID]) == 1) 
						gameObject.GetComponent<Renderer> ().material.mainTexture = Unlocked;

		if (pierwszy == true) { //jeżeli jest pierwszym elementem w Achiev List 

						// The achievement's key string is shown as the title line, followed by the
						// description at the same index.
						Opis.GetComponent<TextMesh> ().text = PlayerPrefsScript.PLAYER_PREFS_ACHIEVEMENT [AchievID] + "\n" + PlayerPrefsScript.ACHIEVEMENTS_DESCRIPTION [AchievID];




						// Progress lines appear only for a locked achievement; for example, with
						// HIGHSCORE set and liczba 5000, a stored highscore of 1200 adds
						// (1200/5000).
						if (PlayerPrefs.GetInt (PlayerPrefsScript.PLAYER_PREFS_ACHIEVEMENT [AchievID]) == 0) 
						{

								if (SUMA_ZABITYCH == true) 
										Opis.GetComponent<TextMesh> ().text += "\n(" + PlayerPrefs.GetInt (PlayerPrefsScript.PLAYER_PREFS_SUMA_ZABITYCH) + "/" + liczba + ")";

								if (ILOSC_CM_INT == true) 
										Opis.GetComponent<TextMesh> ().text += "\n(" + PlayerPrefs.GetInt (PlayerPrefsScript.PLAYER_PREFS_ILOSC_CLASSIC_MODE) + "/" + liczba + ")";

								if (ILOSC_TM_INT == true) 
										Opis.GetComponent<TextMesh> ().text += "\n(" + PlayerPrefs.GetInt (PlayerPrefsScript.PLAYER_PREFS_ILOSC_TIME_MODE) + "/" + liczba + ")";

								// HIGHSCORE and HIGHSCORE_TM compare a score rather than a count,
								// but use the same (current/liczba) format.
								if (HIGHSCORE == true) 
										Opis.GetComponent<TextMesh> ().text += "\n(" + PlayerPrefs.GetInt (PlayerPrefsScript.PLAYER_PREFS_HIGHSCORE) + "/" + liczba + ")";

								if (HIGHSCORE_TM == true)
									Opis.GetComponent<TextMesh> ().text += "\n(" + PlayerPrefs.GetInt (PlayerPrefsScript.PLAYER_PREFS_HIGHSCORE_TM) + "/" + liczba + ")";


								if (Zabici_Latajacy == true) 
										Opis.GetComponent<TextMesh> ().text += "\n(" + PlayerPrefs.GetInt (PlayerPrefsScript.PLAYER_PREFS_ZABICI_LATAJACY) + "/" + liczba + ")";

								if (Zabici_Silni == true) 
										Opis.GetComponent<TextMesh> ().text += "\n(" + PlayerPrefs.GetInt (PlayerPrefsScript.PLAYER_PREFS_ZABICI_SILNI) + "/" + liczba + ")";

								if (Zabici_Gornicy == true) 
										Opis.GetComponent<TextMesh> ().text += "\n(" + PlayerPrefs.GetInt (PlayerPrefsScript.PLAYER_PREFS_ZABICI_GORNICY) + "/" + liczba + ")";

								if (Zabici_Grubi == true) 
										Opis.GetComponent<TextMesh> ().text += "\n(" + PlayerPrefs.GetInt (PlayerPrefsScript.PLAYER_PREFS_ZABICI_GRUBI) + "/" + liczba + ")";

								if (Zabici_Zwykli == true) 
										Opis.GetComponent<TextMesh> ().text += "\n(" + PlayerPrefs.GetInt (PlayerPrefsScript.PLAYER_PREFS_ZABICI_ZWYKLI) + "/" + liczba + ")";

								if (Zabici_Booster_Lod == true) 
										Opis.GetComponent<TextMesh> ().text += "\n(" + PlayerPrefs.GetInt (PlayerPrefsScript.PLAYER_PREFS_ZABICI_BOOSTER_LOD) + "/" + liczba + ")";

								if (Zabici_Booster_Laser == true) 
										Opis.GetComponent<TextMesh> ().text += "\n(" + PlayerPrefs.GetInt (PlayerPrefsScript.PLAYER_PREFS_ZABICI_BOOSTER_LASER) + "/" + liczba + ")";

								if (Zabici_Booster_Swipe == true) 
									Opis.GetComponent<TextMesh> ().text += "\n(" + PlayerPrefs.GetInt (PlayerPrefsScript.PLAYER_PREFS_ZABICI_BOOSTER_SWIPE) + "/" + liczba + ")";
								
						}

				} 
	}

	void OnMouseDown()
	{
		// Assigning the text first clears lines left by a previously clicked tile, so the appends
		// below stack only this tile's progress.
		Opis.GetComponent<TextMesh> ().text = PlayerPrefsScript.PLAYER_PREFS_ACHIEVEMENT [AchievID] + "\n" + PlayerPrefsScript.ACHIEVEMENTS_DESCRIPTION [AchievID];

		// The same progress rules as in Start apply here, but on every click and whatever the
		// value of pierwszy.
		if (PlayerPrefs.GetInt (PlayerPrefsScript.PLAYER_PREFS_ACHIEVEMENT [AchievID]) == 0) {

						if (SUMA_ZABITYCH == true) 
								Opis.GetComponent<TextMesh> ().text += "\n(" + PlayerPrefs.GetInt (PlayerPrefsScript.PLAYER_PREFS_SUMA_ZABITYCH) + "/" + liczba + ")";

						if (ILOSC_CM_INT == true) 
								Opis.GetComponent<TextMesh> ().text += "\n(" + PlayerPrefs.GetInt (PlayerPrefsScript.PLAYER_PREFS_ILOSC_CLASSIC_MODE) + "/" + liczba + ")";

						if (ILOSC_TM_INT == true) 
								Opis.GetComponent<TextMesh> ().text += "\n(" + PlayerPrefs.GetInt (PlayerPrefsScript.PLAYER_PREFS_ILOSC_TIME_MODE) + "/" + liczba + ")";

						if (HIGHSCORE == true) 
								Opis.GetComponent<TextMesh> ().text += "\n(" + PlayerPrefs.GetInt (PlayerPrefsScript.PLAYER_PREFS_HIGHSCORE) + "/" + liczba + ")";

						if (HIGHSCORE_TM == true)
							Opis.GetComponent<TextMesh> ().text += "\n(" + PlayerPrefs.GetInt (PlayerPrefsScript.PLAYER_PREFS_HIGHSCORE_TM) + "/" + liczba + ")";

						if (Zabici_Latajacy == true) 
								Opis.GetComponent<TextMesh> ().text += "\n(" + PlayerPrefs.GetInt (PlayerPrefsScript.PLAYER_PREFS_ZABICI_LATAJACY) + "/" + liczba + ")";

						if (Zabici_Silni == true) 
								Opis.GetComponent<TextMesh> ().text += "\n(" + PlayerPrefs.GetInt (PlayerPrefsScript.PLAYER_PREFS_ZABICI_SILNI) + "/" + liczba + ")";

						if (Zabici_Gornicy == true) 
								Opis.GetComponent<TextMesh> ().text += "\n(" + PlayerPrefs.GetInt (PlayerPrefsScript.PLAYER_PREFS_ZABICI_GORNICY) + "/" + liczba + ")";

						if (Zabici_Grubi == true) 
								Opis.GetComponent<TextMesh> ().text += "\n(" + PlayerPrefs.GetInt (PlayerPrefsScript.PLAYER_PREFS_ZABICI_GRUBI) + "/" + liczba + ")";

						if (Zabici_Zwykli == true) 
								Opis.GetComponent<TextMesh> ().text += "\n(" + PlayerPrefs.GetInt (PlayerPrefsScript.PLAYER_PREFS_ZABICI_ZWYKLI) + "/" + liczba + ")";

						if (Zabici_Booster_Lod == true) 
								Opis.GetComponent<TextMesh> ().text += "\n(" + PlayerPrefs.GetInt (PlayerPrefsScript.PLAYER_PREFS_ZABICI_BOOSTER_LOD) + "/" + liczba + ")";

						if (Zabici_Booster_Laser == true) 
								Opis.GetComponent<TextMesh> ().text += "\n(" + PlayerPrefs.GetInt (PlayerPrefsScript.PLAYER_PREFS_ZABICI_BOOSTER_LASER) + "/" + liczba + ")";

						if (Zabici_Booster_Swipe == true) 
							Opis.GetComponent<TextMesh> ().text += "\n(" + PlayerPrefs.GetInt (PlayerPrefsScript.PLAYER_PREFS_ZABICI_BOOSTER_SWIPE) + "/" + liczba + ")";
						

	}

		// Glow moves even for unlocked achievements and keeps its own z, so only its x and y
		// follow the tile.
		Glow.transform.position = new Vector3 (transform.position.x, transform.position.y, Glow.transform.position.z);
}
}
