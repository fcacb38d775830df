using UnityEngine;

/// <summary>
/// Moves an object to one screen edge of a camera at Awake, changing only the axis that the edge
/// sets.
/// </summary>
public class Align : MonoBehaviour {

	public Side side;
	public Camera cam;

	// Use this for initialization
	void Awake () {

		align ();
	}
	
	public void align()
	{
		if (cam == null) //sprawdzenie referencji do kamery
			cam = Camera.main;
		
		// pos starts at zero, so a side matching none of the cases below would move the object to
		// the world origin.
		Vector3 pos = new Vector3 ();
		switch(side) //sprawdzenie strony
		{
		case Side.BOTTOM:
			
			// Screen point (0,0) is the bottom-left corner, which gives the bottom edge's y here
			// and the left edge's x below.
			Vector3 p1 = cam.ScreenToWorldPoint(new Vector3(0.0f, 0.0f));
			pos = new Vector3(transform.position.x, p1.y, transform.position.z);
			break;
			
		case Side.RIGHT:
			
			// The right edge uses Screen.width and the top edge uses Screen.height, both measured
			// in pixels.
			Vector3 p2 = cam.ScreenToWorldPoint(new Vector3(Screen.width, 0, 0));
			pos = new Vector3(p2.x, transform.position.y, transform.position.z);
			break;
			
		case Side.TOP:
			
			Vector3 p3 = cam.ScreenToWorldPoint(new Vector3(0, Screen.height, 0));
			pos = new Vector3(transform.position.x, p3.y, transform.position.z);
			break;
		
		case Side.LEFT:
			
			Vector3 p4 = cam.ScreenToWorldPoint(new Vector3(0.0f, 0.0f));
			pos = new Vector3(p4.x, transform.position.y, transform.position.z);
			break;
		}
		
		transform.position = pos; //dodanie pozycji do elementu
	}

}
