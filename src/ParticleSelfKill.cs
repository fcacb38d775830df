/*
 * Lets a one-shot effect remove itself. Its sound is turned off when the sound setting is 0, and
 * every half second a coroutine checks whether the particle system has finished, then destroys the
 * object.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class ParticleSelfKill : MonoBehaviour {

    void Awake()
    {
        if (PlayerPrefs.GetInt(PlayerPrefsScript.PLAYER_PREFS_SOUND) == 0)
        {
            gameObject.GetComponent<AudioSource>().enabled = false;
        }
    }
    // Use this for initialization
    public void Start() 
    {

        StartCoroutine("CheckIfAlive");


    }

    IEnumerator CheckIfAlive()
    {
        ParticleSystem ps = GetComponent<ParticleSystem>();
        // With no ParticleSystem on the object, the loop never runs and the object is not
        // destroyed here.
        while (ps != null)
        {
            yield return new WaitForSeconds(0.5f);
            if (!ps.IsAlive())
            {
                Destroy(this.gameObject);
                break;
            }
        }
    }
	
	
}
