using UnityEngine;

public class DestroyModels : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () 
	{
		// Removes the object once game time passes one second.
		if (GameScript.GameTime > 1f)
			Destroy (gameObject);
	}
}
