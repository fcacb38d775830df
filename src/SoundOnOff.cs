/*
 * Toggles every listed AudioSource together, swaps the button texture, and saves the new state,
 * with 1 meaning sound on.
 */
using UnityEngine;

public class SoundOnOff : MonoBehaviour 
{
	public GameObject[] listener;

	public bool soundPlay;
	public Texture soundOn;
	public Texture soundOff;

	void Awake()
	{
		// soundPlay is set to the opposite of the saved state because Sound() flips it. A missing
		// key reads as 0, so the first run ends muted.
		if (PlayerPrefs.GetInt(PlayerPrefsScript.PLAYER_PREFS_SOUND) == 1) 
		{
			soundPlay = false;
		} 
		else 
		{
			soundPlay = true;
		}

		Sound ();
	}

	/// <summary>
	/// Each click flips the current state through the same path used at start.
	/// </summary>
	void OnMouseDown()
	{
		Sound ();
	}

	public void Sound()
	{
		if (soundPlay)  // wyłącz dźwięk i zmień texture buttona
		{
			foreach(GameObject krasnal in listener)
			{
				krasnal.GetComponent<AudioSource>().enabled = false;
			}

			soundPlay = false;
			this.gameObject.GetComponent<Renderer>().material.mainTexture = soundOff;
			
			PlayerPrefs.SetInt (PlayerPrefsScript.PLAYER_PREFS_SOUND, 0);
		}
		else	//włącz dźwięk i zmień texture buttona
		{
			foreach(GameObject krasnal in listener)
			{
				krasnal.GetComponent<AudioSource>().enabled = true;
			}

			soundPlay = true;
			this.gameObject.GetComponent<Renderer>().material.mainTexture = soundOn;

			PlayerPrefs.SetInt (PlayerPrefsScript.PLAYER_PREFS_SOUND, 1);
		}
	}
}
