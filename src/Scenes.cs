/*
 * Applies the saved scenery choice at load: one stored index picks both the skybox material and
 * the scenery object to activate.
 */
using UnityEngine;

public class Scenes : MonoBehaviour {

    public GameObject[] Scenerie;
    public Material[] skybox;
    [Header("Change Color")]
 
    [Header("Additional")]
    public GameObject score;
    public GameObject highscore;

    void Awake () {

        // A missing setting reads as 0, the first entry; both arrays must cover the stored index.
        int scenery = PlayerPrefs.GetInt(PlayerPrefsScript.PLAYER_PREFS_SCENERY);
        RenderSettings.skybox = skybox[scenery];
        Scenerie[scenery].SetActive(true);


    }
	
	
}
