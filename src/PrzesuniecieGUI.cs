/*
 * Shifts every listed object to this object's x plus an offset that grows with screen width
 * relative to height.
 */
using UnityEngine;

public class PrzesuniecieGUI : MonoBehaviour 
{
	public GameObject[] lista;

	// Use this for initialization
	void Start () 
	{
		// Width divided by height; 1920×1080 gives about 1.78.
		float aspect = (float) Screen.width / Screen.height;
	
		// At 4:3 the offset is exactly 1, and at 16:9 about 2.33, so wider screens push the
		// objects further right.
		float offset = aspect * 3f - 3f;

		for (int i = 0; i < lista.Length; i++)
		{
			// Every element receives the same position, taken from this object rather than from
			// the element itself.
			lista[i].transform.position = new Vector3(this.transform.position.x + offset, this.transform.position.y, this.transform.position.z);
		}


	}
}
