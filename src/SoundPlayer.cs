/*
 * Puts its own object in a static on Awake so other scripts can reach it.
 */
using UnityEngine;

public class SoundPlayer : MonoBehaviour {

    public static GameObject sound;


    void Awake()
    {
        sound = this.gameObject;
    }
}
