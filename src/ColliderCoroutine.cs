using UnityEngine;
using System.Collections;

/// <summary>
/// Replaces the box collider's size and center with Bsize and Bcenter at start, then restores the
/// saved originals 3.2 seconds later.
/// </summary>
public class ColliderCoroutine : MonoBehaviour {
	private BoxCollider Bcollider;
		public Vector3 Bcenter;
	public Vector3 Bsize;

	private Vector3 center;
	private Vector3 size;

	// Use this for initialization
	void Start () {

		
		Bcollider = GetComponent<BoxCollider>();
		// The originals must be read before they are overwritten, or the restore would reapply the
		// temporary values.
		size = Bcollider.size;
		center = Bcollider.center;
		Bcollider.size = Bsize;
		Bcollider.center = Bcenter;
		
		StartCoroutine ("RestoreCollider");

	}
	
	IEnumerator RestoreCollider()
	{

				
			yield return new WaitForSeconds(3.2f);

		Bcollider.size = size;
		Bcollider.center = center;
				
	}
}
