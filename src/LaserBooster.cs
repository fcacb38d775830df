/*
 * Moves a laser beam forward each physics step and damages each dwarf it touches once. It also
 * counts hits toward achievements and destroys any object that enters its trigger.
 */
using UnityEngine;

public class LaserBooster : MonoBehaviour {

	public float speed;
	public float lifetime;
	int hits;
	void Awake()
	{
		// The beam's sound plays only when the sound setting is 1.
		if (PlayerPrefs.GetInt (PlayerPrefsScript.PLAYER_PREFS_SOUND) == 1)
			gameObject.GetComponent<AudioSource> ().enabled = true;
	}


	void FixedUpdate () 
	{
		// Destroying this component triggers OnDestroy, which removes the whole object, and the
		// translate below still runs in this step.
		if (transform.position.z > 60)
			Destroy (this);


		// Each step moves the beam by speed per physics tick, not scaled by time.
		transform.Translate(Vector3.forward * speed);


	}

	void OnDestroy()
	{
		Destroy (gameObject);
	}

	void OnCollisionEnter(Collision collision) 
	{
		foreach (ContactPoint contact in collision.contacts) 
		{

			// trafionylaserem marks a dwarf as already hit by a laser, so further contacts neither
			// deal damage nor count again.
			if(contact.otherCollider.gameObject.GetComponent<KrasnalBehavoiur>() != null)
				if(contact.otherCollider.gameObject.GetComponent<KrasnalBehavoiur>().trafionylaserem == false)
				{
				contact.otherCollider.gameObject.GetComponent<KrasnalBehavoiur>().HitDwarf(10);
					contact.otherCollider.gameObject.GetComponent<KrasnalBehavoiur>().trafionylaserem = true;
					// hits counts dwarves hit by this beam; 3, 5 and 7 hits award achievements 21, 22
					// and 23.
					hits++;
					if(hits >= 3)
					PlayerPrefsScript.Achievement(21);

					if(hits >= 5)
						PlayerPrefsScript.Achievement(22);

					if(hits >= 7)
						PlayerPrefsScript.Achievement(23);

				}

		}

	}


	void OnTriggerEnter(Collider other)
	{

		// Any collider that enters this object's trigger is destroyed outright.
		Destroy (other.gameObject);
	}
}
