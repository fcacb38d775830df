/*
 * Each click stores the graphics setting and moves the glow onto the clicked option.
 */
using UnityEngine;

public class SettingClick : MonoBehaviour 
{
	public bool low;
	public GameObject glow;

	// Use this for initialization
	void Start () 
	{
	
	}
	
	void OnMouseDown()
	{
		if (low) 
		{
			// 1 marks low graphics, which SettingsFX reads to hide effects and SettingGlow reads
			// to place the highlight.
			PlayerPrefs.SetInt (PlayerPrefsScript.PLAYER_PREFS_GRAPHICS, 1); 
			glow.transform.position = new Vector3 (this.transform.position.x, this.transform.position.y, glow.transform.position.z);
		}
		
		if (!low) 
		{
			// 0 marks high graphics, which is also what a missing key reads as.
			PlayerPrefs.SetInt (PlayerPrefsScript.PLAYER_PREFS_GRAPHICS, 0); 
			glow.transform.position = new Vector3 (this.transform.position.x, this.transform.position.y, glow.transform.position.z);
		}
	}
}
