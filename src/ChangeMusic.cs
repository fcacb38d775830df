using UnityEngine;

/// <summary>
/// Picks a random clip from music at Awake and plays it on this object's AudioSource.
/// </summary>
public class ChangeMusic : MonoBehaviour {


	public AudioClip[] music;
	// Use this for initialization
	void Awake () {
		GetComponent<AudioSource>().clip = music[Random.Range(0,music.Length)];
		GetComponent<AudioSource>().Play();

	  
	
	}

}
