/*
 * On click, spawns a BloodSplash copy wysokosc above this object and puts it on layer 5.
 */
using UnityEngine;

public class HTPBloodParticles : MonoBehaviour {

	public GameObject BloodSplash;

	public float wysokosc;

	void OnMouseDown ()
	{
		GameObject clone;
		
		clone = Instantiate(BloodSplash);
		clone.transform.position = new Vector3(transform.position.x, transform.position.y+wysokosc, transform.position.z);	
		clone.layer = 5;
	}
}
