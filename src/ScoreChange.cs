/*
 * Keeps score and lives for classic mode and draws them on text meshes and life icons. Start
 * registers the instance in the static GUINumbers only in classic mode. An enemy reaching the goal
 * calls SubstractLives, then SetLives. When lives reach zero, Lost saves a new best score and
 * starts the lose screen.
 */
using UnityEngine;

public class ScoreChange : MonoBehaviour {

    public int lives = 3;
    public GameObject[] LivesObjects;
    /// <summary>
    /// Set only in Start under classic mode; callers reach the active instance through it.
    /// </summary>
    public static ScoreChange GUINumbers;

    public TextMesh GUIScore;
    public TextMesh GUILife;
    public TextMesh GUITime;
    public TextMesh GUIBest;


    public static int HighScore;

    

    public GameObject LifeGUI;
    public Texture life;
    public Texture life2;

    public int score = 0;



    float time;


    public GameObject LoseGUI;

    System.TimeSpan timespan;

    public void SetScore()
    {
        GUIScore.text = "Score: " + score;
    }

    public void SubstractLives()
    {
        lives--;
    }

    /// <summary>
    /// Icons at index lives and above get the spent texture. For example, lives 1 with three icons
    /// changes icons 1 and 2. Nothing here switches an icon back.
    /// </summary>
    public void SetLives()
    {
        GUILife.text = "L: " + lives;

        for (int i = 0; i < LivesObjects.Length; i++)
        {
            if(i >= lives)
            {
                LivesObjects[i].GetComponent<Renderer>().material.mainTexture = life2;
            }
            
        }

        if (lives <= 0)
        {
            Lost();
        }



    }

    /// <summary>
    /// Same as SetLives(), but it also calls Achievement(15) on a loss; k is not read.
    /// </summary>
    public void SetLives(int k)
    {

        GUILife.text = "L: " + lives;

        for (int i = 0; i < LivesObjects.Length; i++)
        {
            if (i >= lives)
            {
                LivesObjects[i].GetComponent<Renderer>().material.mainTexture = life2;
            }
        }

        if (lives <= 0)
        {
            PlayerPrefsScript.Achievement(15);
            Lost();
        }

    }

    /// <summary>
    /// The best score is saved only when the score is strictly above the value read in Start.
    /// </summary>
    public void Lost()
    {
        if (score > HighScore)
        {
            PlayerPrefs.SetInt(PlayerPrefsScript.PLAYER_PREFS_HIGHSCORE, score);
            Debug.Log("Działam");
        }

        LoseGUI.GetComponent<LoseGUIScript>().Cor();

    }




	void Start () {

        if (GameScript.ClassicMode)
        {
            
            HighScore = PlayerPrefs.GetInt(PlayerPrefsScript.PLAYER_PREFS_HIGHSCORE, 0);

            GUIScore.text = "Score: " + score;
            GUILife.text = "L: " + lives;
            GUIBest.text = "Best Score: " + HighScore;
            for (int i = 0; i < LivesObjects.Length; i++)
            {
                LivesObjects[i].GetComponent<Renderer>().material.mainTexture = life;
            }
            GUINumbers = this;

            // Replaces the inspector value with the static from LoseGUIScript.
            LoseGUI = LoseGUIScript.LoseGUI;
        }

        

        




    }




}
