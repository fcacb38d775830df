using UnityEngine;

public class MenuMovement : MonoBehaviour {

	public GameObject[] GUIappearing;
	public GameObject[] GUIhiding;
	
	public Vector3[] appearingTransform;
	public Vector3[] hidingTransform;
	
	public float time;
	
	void OnMouseDown ()
	{
		// Appearing elements get their colliders back before they arrive, so they are tappable
		// during the tween.
		for (int i = 0; i < GUIappearing.Length; i++)
		{
			//sprawdź czy element ma collider
			if (GUIappearing[i].GetComponent<Collider>() != null)
			{
				GUIappearing[i].GetComponent<Collider>().enabled = true;
			}
			//przesuń element na miejsce (nie wszystkie muszą być przesuwane
			if (i < appearingTransform.Length)
			{
				iTween.MoveTo(GUIappearing[i], appearingTransform[i], time);
			}
		}
		
		for (int i = 0; i < GUIhiding.Length; i++)
		{
			//sprawdź czy element ma collider
			if (GUIhiding[i].GetComponent<Collider>() != null)
			{
				GUIhiding[i].GetComponent<Collider>().enabled = false;
			}
			//przesuń element na miejsce (nie wszystkie muszą być przesuwane
			if (i < hidingTransform.Length)
			{
				iTween.MoveTo(GUIhiding[i], hidingTransform[i], time);
			}
		}
	}
}
