/*
 * On click, sets the global pause flag and stops every animator in KrasnalBehavoiur.AllKrasnals.
 */
using UnityEngine;

public class PauseScript : MonoBehaviour {

	void OnMouseDown ()
	{
		GameScript.Pause = true;
		
		foreach (GameObject Krasnal in KrasnalBehavoiur.AllKrasnals)
		{
			Krasnal.GetComponent<Animator>().speed = 0;
		}
	}
}
