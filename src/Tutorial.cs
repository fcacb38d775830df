/*
 * Shows the tutorial objects at start when the tutorial setting is 0; Show and Hide switch the
 * same set on or off.
 */
using UnityEngine;

public class Tutorial : MonoBehaviour {

    public GameObject[] tutorialoweObiekty;


	void Start () {

        // Objects are only activated here; when the setting is not 0, they keep the state they
        // have in the scene.
        if (PlayerPrefs.GetInt(PlayerPrefsScript.PLAYER_PREFS_TUTORIAL) == 0)
        {
            for (int i = 0; i < tutorialoweObiekty.Length; i++)
            {

                tutorialoweObiekty[i].SetActive(true);

            }
        }


	}

    void Show()
    {
        for (int i = 0; i < tutorialoweObiekty.Length; i++)
        {

            tutorialoweObiekty[i].SetActive(true);

        }
    }

    void Hide()
    {
        for (int i = 0; i < tutorialoweObiekty.Length; i++)
        {

            tutorialoweObiekty[i].SetActive(false);

        }
    }
}
