/*
 * Holds the global run state: a pause flag, seconds of unpaused play, and which of the two modes
 * is active.
 */
using UnityEngine;

public class GameScript : MonoBehaviour {

    public static bool Pause;
    public static float GameTime;
    public static bool TimeMode;
    public static bool ClassicMode;
    public bool classicMode;

    void Awake()
    {
        Pause = false;
        GameTime = 0;
        // The inspector flag picks the mode only when neither static mode is set yet, so a mode
        // already set keeps its value.
        if (TimeMode == false && ClassicMode == false) 
        {
            if (classicMode)
            {
                TimeMode = false;
                ClassicMode = true;
            }
            else
            {
                TimeMode = true;
                ClassicMode = false;
            }

        }
    }

    
    
    void FixedUpdate()
    {
        if (Pause != true)
            GameTime += Time.fixedDeltaTime;
    }



}
