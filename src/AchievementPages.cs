/*
 * Keeps a 1-based current page, wraps it around the marker count, highlights the matching marker,
 * shows only that page's object and fills Opis with the page's first achievement. Page changes
 * arrive through ChangePage from click handlers, and Start only sets the marker materials for page
 * 1.
 */
using UnityEngine;

public class AchievementPages : MonoBehaviour {

	public Material matPageChosen;
	public Material matPage;
	public GameObject Opis;
	int page;
	public GameObject[] PagesMarker;
	public GameObject[] Pages;

	public GameObject Glow;
	public GameObject pierwszy;

	// Use this for initialization
	void Start () {

		page = 1; //obecnie włączona strona
		PagesMarker [0].GetComponent<Renderer> ().material = matPageChosen;

		for(int i = 1; i<PagesMarker.Length; i++)
		PagesMarker [i].GetComponent<Renderer> ().material = matPage;

	
	}

	public void ChangePage(int p) //metoda zmieniająca strony
	{
		page += p;
		Zmiana ();
		

	}

	void Zmiana()
	{
		// Any page at or below zero jumps to the last marker, and any page past the end jumps to
		// 1, so with 3 markers 3 + 1 becomes 1 and 1 - 1 becomes 3.
		if (page <= 0)
						page = PagesMarker.Length;

		if (page > PagesMarker.Length)
						page = 1;

		for (int i = 0; i < PagesMarker.Length; i++)
						PagesMarker [i].GetComponent<Renderer> ().material = matPage;


		PagesMarker [page - 1].GetComponent<Renderer> ().material = matPageChosen;


		for (int i = 0; i<Pages.Length; i++)
			Pages [i].SetActive (false);


		// Pages is indexed by the marker-derived page, so it needs at least as many entries as
		// PagesMarker.
		Pages [page-1].SetActive (true);

		// Each page holds eight achievements, so page 2 starts at index 8 and page 4 at index 24.
		int first = (page - 1) * 8;

		Opis.GetComponent<TextMesh> ().text = PlayerPrefsScript.PLAYER_PREFS_ACHIEVEMENT [first] + "\n" + PlayerPrefsScript.ACHIEVEMENTS_DESCRIPTION [first];

		Glow.transform.position = new Vector3 (pierwszy.transform.position.x, pierwszy.transform.position.y, Glow.transform.position.z);


		// Progress is added only while that first achievement is still locked, and only for
		// indices 8, 16 and 24, each with its own fixed target.
		if (PlayerPrefs.GetInt (PlayerPrefsScript.PLAYER_PREFS_ACHIEVEMENT [first]) == 0) 
		{
						if (first == 8)
								Opis.GetComponent<TextMesh> ().text += "\n(" + PlayerPrefs.GetInt (PlayerPrefsScript.PLAYER_PREFS_HIGHSCORE) + "/100)";
				
						if (first == 16)
								Opis.GetComponent<TextMesh> ().text += "\n(" + PlayerPrefs.GetInt (PlayerPrefsScript.PLAYER_PREFS_ZABICI_LATAJACY) + "/100)";
				
						if (first == 24)
							Opis.GetComponent<TextMesh> ().text += "\n(" + PlayerPrefs.GetInt (PlayerPrefsScript.PLAYER_PREFS_ZABICI_BOOSTER_LOD) + "/500)";

				}

	}

}
