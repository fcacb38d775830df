using UnityEngine;

public class DescriptionBooster : MonoBehaviour {

	public static GameObject GO;

	// Use this for initialization
	void Start () {

		// Exposes the last started instance through a static field.
		GO = gameObject;
	
	}

}
