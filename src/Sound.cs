/*
 * While the tutorial setting is 0, turns sound off in the saved settings at start; clicks on this
 * object are passed on to SoundOnOff on the linked button.
 */
using UnityEngine;

public class Sound : MonoBehaviour {

    public GameObject soundButton;
    public bool on;

    void Start ()
    {

        if (PlayerPrefs.GetInt(PlayerPrefsScript.PLAYER_PREFS_TUTORIAL) == 0)
        {
            PlayerPrefs.SetInt(PlayerPrefsScript.PLAYER_PREFS_SOUND, 0);

        } 

	}


    void OnMouseDown()
    {

        soundButton.GetComponent<SoundOnOff>().Sound();

    }


}
