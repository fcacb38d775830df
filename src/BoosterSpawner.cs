using UnityEngine;
using System.Collections;
using System.Collections.Generic;

/// <summary>
/// Runs an endless coroutine that builds up SpawnChance over time and marks a random place with a
/// glow. Four seconds later it spawns one of three boosters there, and it removes the glow one
/// second after that.
/// </summary>
public class BoosterSpawner : MonoBehaviour {

	public GameObject GlowTemplate;

	public GameObject LaserBooster;
	public GameObject SwipeBooster;
	public GameObject FreezeBooster;

	public float SpawnChance;
	public GameObject[] ChosenPlaces;

	int place;
	int kind;
	// Use this for initialization
	void Start () {

		if (GameScript.ClassicMode) {
						// Starting below zero delays the first booster in classic mode.
						SpawnChance = -10; 
				}

		StartCoroutine (SpawnBooster ());


	}

	
	public IEnumerator SpawnBooster()
	{
		while (true) {
			// Each unpaused second adds 0.6 to 1, so starting from 0 it takes about 21 to 34 such
			// seconds to pass 20, and starting from -10 about 31 to 51.
			while (SpawnChance <= 20) {
				yield return new WaitForSeconds (1.0f);

				if(!GameScript.Pause)
				SpawnChance += Random.Range (0.6f, 1f);

			}

			SpawnChance = 0;
			place =  Random.Range(0,ChosenPlaces.Length);
			var Glow = Instantiate (GlowTemplate);
			Glow.transform.position = ChosenPlaces [place].transform.position;

			// This wait and the one after the spawn do not check Pause.
			yield return new WaitForSeconds (4f); 
			
			// The integer form of Random.Range excludes its maximum, so kind is 0, 1 or 2.
			kind = Random.Range(0,3);
			switch(kind)
			{
			case 0:
				
				Instantiate(LaserBooster).transform.position = Glow.transform.position;
				break;
				
			case 1: 
				
				Instantiate(SwipeBooster).transform.position = Glow.transform.position;
				break;

			case 2: 
				
				Instantiate(FreezeBooster).transform.position = Glow.transform.position;
				break;

			}

			yield return new WaitForSeconds(1f);

			Destroy (Glow);
		}

	}
}
