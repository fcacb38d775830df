/*
 * Pages through panels in a loop. The page number starts at 1, ChangePage adds a step, and Zmiana
 * wraps it, then highlights the matching marker and shows only the matching page.
 */
using UnityEngine;

public class HowToPlay : MonoBehaviour {

	public Material matPageChosen;
	public Material matPage;

	private int page;

	public GameObject[] PagesMarker;
	public GameObject[] Pages;

	// Use this for initialization
	void Start () 
	{
		page = 1;
		PagesMarker[0].GetComponent<Renderer>().material = matPageChosen;
		for (int i = 1; i < PagesMarker.Length; i++)
		{
			PagesMarker[i].GetComponent<Renderer>().material = matPage;
		}
	}

	public void ChangePage (int i) {
		
		page = page + i;
		
		Zmiana();
	}

	void Zmiana ()
	{
		// Wraps both ways: with 4 markers, stepping back from 1 gives 4 and stepping on from 4
		// gives 1.
		if (page <= 0)
		{
			page = PagesMarker.Length;
		}	
		if (page > PagesMarker.Length)
		{
			page = 1;
		}


		for (int i = 0; i < PagesMarker.Length; i++)
		{
			PagesMarker[i].GetComponent<Renderer>().material = matPage;
		}
		PagesMarker[page-1].GetComponent<Renderer>().material = matPageChosen;
		
		
		for (int i = 0; i < Pages.Length; i++)
		{
			Pages[i].SetActive(false);
		}
		// Pages needs at least as many entries as PagesMarker.
		Pages[page-1].SetActive(true);
	}
}
