using UnityEngine;

/// <summary>
/// This is a clickable booster pickup. Clicking it while the game is unpaused sets its static
/// booster flag and sets SwipeDetector.EndTime to the booster's duration past GameTime. It then
/// plays a sound, starts the GUI bar and removes the pickup.
/// </summary>
public class BoosterClick : MonoBehaviour {

	public static bool BoosterSwipe = false;
		public static bool BoosterLaser;
	public static bool BoosterFreeze;

	public bool IsThisSwipe;
	public bool IsThisLaser;
	public bool IsThisFreeze;
	public float lifetime;

	public AudioClip BoosterSound;



	void OnMouseDown()
	{

		if (!GameScript.Pause) 
		{
			// Swipe and laser exclude each other, while freeze is set on its own and leaves both
			// of them unchanged.
			if (IsThisSwipe == true) {
				BoosterSwipe = true;
				BoosterLaser = false;

				SwipeDetector.EndTime = GameScript.GameTime + 10.0f;

			} else if (IsThisLaser == true) {
				BoosterLaser = true;
				BoosterSwipe = false;

				SwipeDetector.EndTime = GameScript.GameTime + 10.0f;

			} else if (IsThisFreeze == true) {
				BoosterFreeze = true;

				SwipeDetector.EndTime = GameScript.GameTime + 6.0f;

			}



			SoundPlayer.sound.GetComponent<AudioSource> ().PlayOneShot (BoosterSound);

			GUIBoosterManager.StartBar ();


			Destroy (gameObject);
		}
	}

	void FixedUpdate () {
		// lifetime drops only during unpaused physics steps, and the pickup disappears once it
		// goes below zero.
		if (!GameScript.Pause) {
						lifetime -= Time.fixedDeltaTime;

						if (lifetime < 0) {
								Destroy (gameObject);
						}
				}


	}
}
