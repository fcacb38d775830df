using UnityEngine;

/// <summary>
/// Clicking shows or hides the banner through AdsMainMenu, but only when numeros is 1, and with
/// both flags set it shows and then hides.
/// </summary>
public class AdsControl : MonoBehaviour {

	public bool show;
	public bool hide;
	public int numeros;
	// Use this for initialization
	void Start () {
	
	}
	
	void OnMouseDown()
	{


		if (numeros == 1) 
		{
				if (show) 
					AdsMainMenu.ShowAd1 ();
				if (hide)
					AdsMainMenu.HideAd1 ();

		} 
	}
}
