/*
 * While the tutorial setting is 0, moves the listed GUI objects to preset positions and disables
 * their colliders so they can't be clicked.
 */
using UnityEngine;

public class TutorialTransform : MonoBehaviour {

    public GameObject[] GUIhiding;

    public Vector3[] hidingTransform;

    public float time;

    void Start()
    {

        if (PlayerPrefs.GetInt(PlayerPrefsScript.PLAYER_PREFS_TUTORIAL) == 0)
        {

            for (int i = 0; i < GUIhiding.Length; i++)
            {
                if (GUIhiding[i].GetComponent<Collider>())
                {
                    GUIhiding[i].GetComponent<Collider>().enabled = false;
                }
                // Positions pair with objects by index; objects past the end of hidingTransform
                // only lose their collider.
                if (i < hidingTransform.Length)
                {
                    GUIhiding[i].transform.position = hidingTransform[i];
                }

            }

           
        }

    }



	
	
}
