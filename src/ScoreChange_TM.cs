/*
 * Runs time mode's score and countdown. The remaining time is startingTime minus the global
 * GameTime, so changing startingTime moves the clock. An enemy reaching the goal takes 5 s, and
 * crossing each further 100-point threshold adds 5 s. Once the remaining time falls below zero,
 * Lost saves a better score and starts the lose screen.
 */
using UnityEngine;

public class ScoreChange_TM : MonoBehaviour
{

    public int lives = 1;
    public static ScoreChange_TM GUINumbers_TM;

    public TextMesh GUIScore;
    public TextMesh GUILife;
    public TextMesh GUITime;
    public TextMesh GUIBest;


    public static int HighScore;

    public int score = 0;



    float time;
    public float startingTime;

    public GameObject LoseGUI;

    /// <summary>
    /// Next score threshold for a time bonus; it starts at 100 in Start.
    /// </summary>
    int licznik;

    System.TimeSpan timespan;

    public void SetScore()
    {
        GUIScore.text = "Score: " + score;

        // At most one bonus per call. For example, if the score jumps from 90 to 250, this call
        // adds 5 s and moves the threshold to 200; the 200 bonus is paid only on a later call.
        if (score >= licznik)
        {

            licznik = licznik + 100;
            startingTime = startingTime + 5;
        }


    }

    public void SubstractLives()
    {
        // Floors startingTime at 0; the remaining time can still go negative as GameTime grows.
        startingTime = startingTime - 5;
        if (startingTime < 0)
        {
            startingTime = 0;
        }

    }

    public void Lost()
    {
        if (score > HighScore)
        {
            PlayerPrefs.SetInt(PlayerPrefsScript.PLAYER_PREFS_HIGHSCORE_TM, score);
        }

        LoseGUI.GetComponent<LoseGUIScript>().Cor();

    }




    void Start()
    {

        if (GameScript.TimeMode)
        {
            HighScore = PlayerPrefs.GetInt(PlayerPrefsScript.PLAYER_PREFS_HIGHSCORE_TM, 0);

            GUIScore.text = "Score: " + score;
            GUILife.text = "L: " + lives;
            GUIBest.text = "Best Score: " + HighScore;
            time = startingTime - GameScript.GameTime;

            timespan = System.TimeSpan.FromSeconds(time);


            // Shows minutes, then two-digit seconds, e.g. 75 s shows 1:15; TimeSpan.Minutes wraps
            // at 60.
            GUITime.text = string.Format("{0:D1}:{1:D2}", timespan.Minutes, timespan.Seconds);


            GUINumbers_TM = this;
            licznik = 100;



        }




    }

    void FixedUpdate()
    {

        if (GameScript.Pause != true)
        {
            time = startingTime - GameScript.GameTime;

            timespan = System.TimeSpan.FromSeconds(time);


            GUITime.text = string.Format("{0:D1}:{1:D2}", timespan.Minutes, timespan.Seconds);

            // This check repeats on every unpaused step while the time stays negative.
            if (time < 0)
            {
                time = 0;

                timespan = System.TimeSpan.FromSeconds(time);


                GUITime.text = string.Format("{0:D1}:{1:D2}", timespan.Minutes, timespan.Seconds);





                Lost();
            }
        }



    }

}
