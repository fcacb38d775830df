/*
 * On click, moves the linked HowToPlay page counter by liczba steps.
 */
using UnityEngine;

public class HowToPlayChangePage : MonoBehaviour {

	public GameObject ElementsHTP;

	public int liczba;
	
	void OnMouseDown ()
	{
		ElementsHTP.GetComponent<HowToPlay>().ChangePage(liczba);
	}
}
