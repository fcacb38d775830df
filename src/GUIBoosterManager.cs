using UnityEngine;

/// <summary>
/// Start registers this object as BarParent. StartBar and FinishBar then show or hide the first
/// child's renderer and start or stop BarManager.
/// </summary>
public class GUIBoosterManager : MonoBehaviour {

	public static GameObject BarParent;
	// Use this for initialization
	void Start () {

		BarParent = gameObject;

	}

	public static void StartBar()
	{
		// Enumerating the returned Transform walks its direct children, and the break limits the
		// change to the first of them.
		foreach (Transform child in BarParent.GetComponentInChildren<Transform>()) 
		{
			child.GetComponent<Renderer>().enabled = true;
			break;
		}
		BarManager.Go ();

	}

	public static void FinishBar()
	{
		foreach (Transform child in BarParent.GetComponentInChildren<Transform>()) 
		{
			child.GetComponent<Renderer>().enabled = false;
			break;
		}
		BarManager.Stop ();
	}
}
