// Replacement for the iTween tweening plug-in: MoveTo moves an object in a straight line from where
// it is to the target over the given seconds of game time, through the frame loop, and leaves it
// exactly on the target.
using UnityEngine;

public class iTween : MonoBehaviour {

	Vector3 from, to;
	float time, spent;

	public static void MoveTo (GameObject target, Vector3 position, float time) {
		var tween = target.AddComponent<iTween>();
		tween.from = target.transform.position;
		tween.to = position;
		tween.time = time;
	}

	void Update () {
		spent += Time.deltaTime;
		if (spent >= time) {
			transform.position = to;
			Destroy(this);
		}
		else
			transform.position = Vector3.Lerp(from, to, spent / time);
	}
}
