/*
 * Runs the game-over sequence. Cor starts KillWait, which pauses play, freezes every animator in
 * KrasnalBehavoiur.AllKrasnals, shows the dead screen and slides the hiding elements away. It then
 * records achievements, scenery and mode data and the score, and after 1.5 seconds it slides the
 * appearing elements in. Start caches the scenery index that KillWait uses to choose its scenery
 * routine.
 */
using UnityEngine;
using System.Collections;

public class LoseGUIScript : MonoBehaviour {

	public static GameObject LoseGUI;

	public GameObject[] GUIappearing;
	public GameObject[] GUIhiding;

	public Vector3[] appearingTransform;
	public Vector3[] hidingTransform;

	public float time;

	public GameObject deadScreen;

	public GameObject AchievementView;

	private int scenery;

	// Use this for initialization
	void Start () 
	{
		LoseGUI = gameObject;
		scenery = PlayerPrefs.GetInt(PlayerPrefsScript.PLAYER_PREFS_SCENERY);
		Debug.Log("Wybraba sceneria: "+scenery);
	}
	
	IEnumerator KillWait ()
	{
		GameScript.Pause = true;
		
		foreach (GameObject Krasnal in KrasnalBehavoiur.AllKrasnals)
		{
			Krasnal.GetComponent<Animator>().speed = 0;
		}

		ShowDeadScreen ();
		Hiding();

		// Achievement 1 is granted only while its stored flag is still 0.
		if(PlayerPrefs.GetInt(PlayerPrefsScript.PLAYER_PREFS_ACHIEVEMENT[1]) == 0)
		{
			PlayerPrefsScript.Achievement(1);
		}

		// Each scenery index from 0 to 5 has its own routine and achievement. Any other value
		// skips both.
		switch (scenery)
		{
			case 0:
				PlayerPrefsScript.Scenery_0 ();
				PlayerPrefsScript.Achievement(0);
				break;
			case 1:
				PlayerPrefsScript.Scenery_1 ();
				PlayerPrefsScript.Achievement(28);
				break;
			case 2:
				PlayerPrefsScript.Scenery_2 ();
				PlayerPrefsScript.Achievement(29);
				break;
			case 3:
				PlayerPrefsScript.Scenery_3 ();
				PlayerPrefsScript.Achievement(30);
				break;
			case 4:
				PlayerPrefsScript.Scenery_4 ();
				PlayerPrefsScript.Achievement(31);
				break;
			case 5:
				PlayerPrefsScript.Scenery_5 ();
				PlayerPrefsScript.Achievement(32);
				break;
		}

		PlayerPrefsScript.CheckAllSceneries();
		PlayerPrefsScript.ILOSC_MODE();

		// The two mode flags are checked separately, so the score sent comes from whichever mode
		// is active.
		if (GameScript.ClassicMode)
		{
			PlayerPrefsScript.ACHIEV_SCORE(ScoreChange.GUINumbers.score);
		}
		
		if (GameScript.TimeMode)
		{
			PlayerPrefsScript.ACHIEV_SCORE(ScoreChange_TM.GUINumbers_TM.score);
		}

		// Sets the tutorial flag to 1 the first time a game ends while it is still 0.
		if (PlayerPrefs.GetInt(PlayerPrefsScript.PLAYER_PREFS_TUTORIAL) == 0)
		{
			PlayerPrefs.SetInt(PlayerPrefsScript.PLAYER_PREFS_TUTORIAL, 1);
		}

		AchievementView.GetComponent<AchievementsList>().SetFinishVersion();
		AchievementView.GetComponent<AchievementsList>().Moving();

		// Delays the appearing elements so they do not move in while the hiding ones are still
		// leaving.
		yield return new WaitForSeconds(1.5f);
		
		Appearing ();		
	}

	public void Cor ()
	{
		StartCoroutine("KillWait");
	}

	void Hiding ()
	{
		for (int i = 0; i < GUIhiding.Length; i++)
		{
			//sprawdź czy element ma collider
			if (GUIhiding[i].GetComponent<Collider>() != null)
			{
				GUIhiding[i].GetComponent<Collider>().enabled = false;
			}
			//przesuń element na miejsce (nie wszystkie muszą być przesuwane
			if (i < hidingTransform.Length)
			{
				iTween.MoveTo(GUIhiding[i], hidingTransform[i], time);
			}
		}
	}
	
	void Appearing ()
	{
		for (int i = 0; i < GUIappearing.Length; i++)
		{
			//sprawdź czy element ma collider
			if (GUIappearing[i].GetComponent<Collider>() != null)
			{
				// Re-enabling colliders makes the finish elements clickable again. Elements beyond
				// appearingTransform.Length stay where they are.
				GUIappearing[i].GetComponent<Collider>().enabled = true;
			}
			//przesuń element na miejsce (nie wszystkie muszą być przesuwane
			if (i < appearingTransform.Length)
			{
				iTween.MoveTo(GUIappearing[i], appearingTransform[i], time);
			}
		}
	}

	void ShowDeadScreen ()
	{
		deadScreen.GetComponent<Renderer>().enabled = true;
	}
}
