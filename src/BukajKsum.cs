/*
 * On click, unlocks achievement 27 when the linked ScoreChange or ScoreChange_TM score is above
 * 23. Each component is checked on its own.
 */
using UnityEngine;

public class BukajKsum : MonoBehaviour {

	public GameObject Score;

	void OnMouseDown () 
	{

		if (Score.GetComponent<ScoreChange>() != null)
		{
			if (Score.GetComponent<ScoreChange>().score > 23)
			{
				PlayerPrefsScript.Achievement(27);
			}
		}
		
		if (Score.GetComponent<ScoreChange_TM>() != null)
		{
			if (Score.GetComponent<ScoreChange_TM>().score > 23)
			{
				PlayerPrefsScript.Achievement(27);
			}
		}
	}
}
