/*
 * Offsets each animation: the animator runs at a random speed of up to 2000 for 0.1 s, landing on
 * a random frame, then returns to normal speed.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class KuraRandomFrame : MonoBehaviour {

	void Start () {

        StartCoroutine(RandomFrame());

    }

    IEnumerator RandomFrame()
    {
        Animator animator = GetComponent<Animator>();
        animator.speed = Random.Range(0f, 2000f);

        yield return new WaitForSeconds(0.1f);
        animator.speed = 1;

    }
	
	
}
