/*
 * Clears the pause flag and returns every tracked animator to normal speed.
 */
using UnityEngine;

public class ResumeScript : MonoBehaviour 
{
	void OnMouseDown()
	{
		GameScript.Pause = false;

		foreach (GameObject krasnal in KrasnalBehavoiur.AllKrasnals)
		{
			krasnal.GetComponent<Animator>().speed = 1;
		}
	}
}
