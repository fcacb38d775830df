using UnityEngine;

public class Force : MonoBehaviour {

	// Use this for initialization
	void Start () {

		float x = Random.Range (-200f, 200f);
		float y = Random.Range (200f, 300f);
		float z = Random.Range (-50f, 100f);

		// Launches the dwarf upward with random sideways drift.
		gameObject.GetComponent<Rigidbody> ().AddForce (x, y, z); //dodawanie silny krasnalowi
			
	}
	
	// Update is called once per frame
	void FixedUpdate () {
	
		Vector3 targetPosition = new Vector3 (celscript.cel.transform.position.x, 
		                                      celscript.cel.transform.position.y, 
		                                      180 + celscript.cel.transform.position.z);
		transform.LookAt (targetPosition);

		// On landing the rigidbody is removed, height snapped to 0 and scripted walking takes
		// over.
		if (transform.position.y < 0) //przywrócenie ruchu sterowanego do krasnala
		{
			Destroy(GetComponent<Rigidbody>());
			transform.position = new Vector3(transform.position.x, 0, transform.position.z);
			gameObject.GetComponent<KrasnalBehavoiur>().enabled = true;
			Destroy (this);

		}


	}
}
