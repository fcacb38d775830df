/*
 * Clicking this object moves the achievement pages on ElementsAchiev by liczba pages, forward or
 * back.
 */
using UnityEngine;

public class AchievementChangePage : MonoBehaviour {

	public GameObject ElementsAchiev;
	public int liczba;

	void OnMouseDown()
	{
		ElementsAchiev.GetComponent<AchievementPages> ().ChangePage (liczba);
	}

}
