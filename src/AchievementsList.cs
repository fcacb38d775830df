using UnityEngine;

/// <summary>
/// Shows the icons of achievements unlocked during a run in up to four slots and, on finish, turns
/// any overflow into a +N label.
/// </summary>
public class AchievementsList : MonoBehaviour {

	/// <summary>
	/// The field is static, so every instance shares it, and Start resets it to 0.
	/// </summary>
	public static int NumberOfAchievements;

	public Texture[] nonStatAchievementsTexture;
	public GameObject[] Places;
	public Texture empty;
	public TextMesh liczba;
	public Vector3 pozycja;

	// Use this for initialization
	void Start () {
	
		NumberOfAchievements = 0;

	}

	
	public void Unlock (int number) {

		// After the fourth unlock only the count grows, and no slot is changed.
		if(NumberOfAchievements < 4)
		{
			Places [NumberOfAchievements].GetComponent<Renderer> ().material.mainTexture = nonStatAchievementsTexture [number];
			Places [NumberOfAchievements].SetActive (true);
		}

		NumberOfAchievements++;

	}

	public void SetFinishVersion()
	{
		Debug.Log ("liczba zdobytych osiągnięć " + NumberOfAchievements);

		// With 6 unlocks, slots 1 to 3 keep their icons, slot 4 is blanked and the label reads +3.
		if (NumberOfAchievements > 4) 
		{
			Places[3].GetComponent<Renderer>().material.mainTexture = empty;
			NumberOfAchievements -= 3;

			liczba.text = "+"+NumberOfAchievements;
		}
	}

	public void Moving()
	{


		// Slides the list to pozycja over 1.5 seconds, but only if anything was unlocked.
		if(NumberOfAchievements != 0)
			iTween.MoveTo (gameObject, pozycja, 1.5f);

	}
}
