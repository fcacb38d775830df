using UnityEngine;

/// <summary>
/// Each frame, handles the first two touches, and each one that has just begun raycasts from the
/// main camera and sends HitDwarf to whatever it hits.
/// </summary>
public class DualTouch : MonoBehaviour {

	private int fingerCount = 0;
	
	void Update ()
	{
		foreach (Touch t in Input.touches)
		{
			// Any touch, begun or not, uses up one of the two slots, and the count resets after
			// the loop.
			if ( fingerCount < 2 )
			{
				fingerCount += 1;
				if ( t.phase == TouchPhase.Began )
				{
					var hit = new RaycastHit();
					var ray = Camera.main.ScreenPointToRay( t.position );
					
					if ( Physics.Raycast( ray, out hit ) )
					{
						hit.transform.SendMessage( "HitDwarf" );
						
					}
				}
			}
		}
		fingerCount = 0;
	}
}
