/*
 * Runs a booster countdown bar. Start stores this object and its child in statics, Go shows the
 * child and a text picked from the booster flags, Stop hides both, and FixedUpdate scales the bar
 * by the time left.
 */
using UnityEngine;

public class BarManager : MonoBehaviour {

	public static GameObject Bar;
	
	public static Transform child;

	public float max;

	void Start () 
	{
		Bar = gameObject;
		// GetComponentInChildren returns this object's own transform, and looping over it visits
		// the direct children, so child ends up as the last child.
		Transform Child = Bar.GetComponentInChildren<Transform>();
		
		foreach (Transform c in Child)
		{
			child = c;
		}
	}

	public static void Go ()
	{
		child.GetComponent<Renderer>().enabled = true;
		DescriptionBooster.GO.GetComponent<Renderer>().enabled = true;
		if (BoosterClick.BoosterSwipe)
		{
			DescriptionBooster.GO.GetComponent<TextMesh>().text = "Swipe them all!";
		}
		if (BoosterClick.BoosterLaser)
		{
			DescriptionBooster.GO.GetComponent<TextMesh>().text = "Kill them with Laser!";
		}
		if (BoosterClick.BoosterFreeze)
		{
			DescriptionBooster.GO.GetComponent<TextMesh>().text = "Dwarfs are frozen!";
		}
	}

	public static void Stop ()
	{
		child.GetComponent<Renderer>().enabled = false;
		DescriptionBooster.GO.GetComponent<Renderer>().enabled = false;
	}

	void FixedUpdate ()
	{
		if (!GameScript.Pause)
		{
			if (child.GetComponent<Renderer>().enabled)
			{
				if (BoosterClick.BoosterFreeze)
				{
					// Freeze counts down over 6 seconds and the other boosters over 10. With max 2
					// and 3 seconds left, freeze gives a width of 1.
					Bar.transform.localScale = new Vector3(max*(SwipeDetector.EndTime-GameScript.GameTime)/6f, Bar.transform.localScale.y, 1);
				}
				else
				{
					Bar.transform.localScale = new Vector3(max*(SwipeDetector.EndTime-GameScript.GameTime)/10f, Bar.transform.localScale.y, 1);
				}
			}
			else
			{
				Bar.transform.localScale = new Vector3(max, Bar.transform.localScale.y, 1);
			}
		}		
	}
}
