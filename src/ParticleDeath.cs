using UnityEngine;

public class ParticleDeath : MonoBehaviour {

    /// <summary>
    /// Last started instance; the swipe booster moves it to the pointer.
    /// </summary>
    public static ParticleDeath Trailer;


	// Use this for initialization
	void Start () {
        Trailer = this;
	}
	
	
}
