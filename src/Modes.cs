/*
 * Hides objects that don't belong to the active mode and disables the other mode's score script on
 * the shared GUI object, so only one of ScoreChange and ScoreChange_TM keeps running.
 */
using UnityEngine;

public class Modes : MonoBehaviour
{

    public GameObject GUItext;
    public GameObject[] notInTimeMode;
    public GameObject[] notInClassicMode;

    void Start()
    {
        if (GameScript.ClassicMode == true)
        {
            GUItext.GetComponent<ScoreChange_TM>().enabled = false;
            for (int i = 0; i < notInClassicMode.Length; i++)
            {
                // Only the renderer is switched off; the objects stay active, so their colliders
                // and scripts still work.
                notInClassicMode[i].GetComponent<Renderer>().enabled = false;


            }

        }

        if (GameScript.TimeMode == true)
        {
            GUItext.GetComponent<ScoreChange>().enabled = false;
            for (int i = 0; i < notInTimeMode.Length; i++)
            {
                notInTimeMode[i].GetComponent<Renderer>().enabled = false;
            }
        }

    }
}
