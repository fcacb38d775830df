/*
 * Spawns enemies at random points across this object's x scale. A repeating invoke of Cor starts
 * the Spawn coroutine, which waits 0.5 to 2 s, then picks a prefab and places it. The invoke is
 * rebuilt every second of unpaused play, so the interval shrinks as GameTime grows, and it is
 * cancelled while paused or frozen. The mix shifts from only the first basic prefab toward a
 * weighted mix as the level runs.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class Spawner : MonoBehaviour {

    public GameObject krasnalprefab, krasnalprefab2, grubykrasnal, latajacykrasnal, WybuchajacyKrasnal;
    public Transform spawnerTransform;
    /// <summary>
    /// time counts up to one second between reschedules; sinceSpawn is the time since the last Cor
    /// call, which keeps the next spawn on schedule after a reschedule.
    /// </summary>
    private float time;
    private float sinceSpawn;

    /// <summary>
    /// When set, each Spawn also creates a copy of obiekt, placed by the ktory flags, which
    /// therefore needs at least three entries.
    /// </summary>
    public bool kontrolaspawnu;
    public bool[] ktory;
    public GameObject obiekt;



    IEnumerator Spawn()
    {
        float randomWait = Random.Range(0.5f, 2f);
        // Spawn does not check Pause or freeze, so a call already waiting here still spawns.
        yield return new WaitForSeconds(randomWait);
        // threshold is a time from 0 to 400 s. Before it passes, only the first basic kind spawns,
        // e.g. 75% basic at 100 s and none after 400 s.
        float threshold = Random.Range(0f, 400f);
        bool latajacy = false;
        bool gruby = false;
        GameObject krasnal;
        if (kontrolaspawnu == true)
        {
            krasnal = Instantiate(obiekt);

            // X and z come from the spawner, and the prefab keeps its own height.
            krasnal.transform.position = new Vector3(transform.position.x, krasnal.transform.position.y, transform.position.z);
            // Flag 0 spreads the copy over the full width, flags 1 and 2 over the middle half, and
            // flag 2 also raises it 5 units; each set flag adds its offset in turn.
            if (ktory[0] == true)
            {
                krasnal.transform.Translate(Random.Range(-transform.localScale.x / 2, transform.localScale.x / 2), 0, 0);
            }

            if (ktory[1] == true)
            {
                krasnal.transform.Translate(Random.Range(-transform.localScale.x / 4, transform.localScale.x / 4), 0, 0);
            }
            if (ktory[2] == true)
            {
                krasnal.transform.Translate(Random.Range(-transform.localScale.x / 4, transform.localScale.x / 4), 5, 0);
            }

        }
        if (threshold > Time.timeSinceLevelLoad)
        {
            krasnal = Instantiate(krasnalprefab);


        }
        else
        {
            // roll runs from 0 to 100: above 60 gives krasnalprefab2 (40%), 40 to 60 grubykrasnal
            // (20%), 15 to 40 latajacykrasnal (25%), and 15 or below WybuchajacyKrasnal (15%).
            float roll = Random.Range(0f, 100f);

            if (roll > 60)
            {
                krasnal = Instantiate(krasnalprefab2);

            }
            else
            {
                if (roll > 40)
                {
                    krasnal = Instantiate(grubykrasnal);
                    gruby = true;

                }
                else
                {
                    if (roll > 15)
                    {
                        krasnal = Instantiate(latajacykrasnal);
                        latajacy = true;
                    }
                    else
                    {
                        krasnal = Instantiate(WybuchajacyKrasnal);
                    }

                }



            }
        }


        // Placement depends on the kind: gruby and latajacy spread over the middle half and
        // latajacy sits 5 units higher, while the others use the full width. Translate moves along
        // the new object's local axes.
        if (!gruby && !latajacy)
        {
            krasnal.transform.position = new Vector3(transform.position.x, krasnal.transform.position.y, transform.position.z);
            krasnal.transform.Translate(Random.Range(-transform.localScale.x / 2, transform.localScale.x / 2), 0, 0);

        }
        if (gruby)
        {
            krasnal.transform.position = new Vector3(transform.position.x, krasnal.transform.position.y, transform.position.z);
            krasnal.transform.Translate(Random.Range(-transform.localScale.x / 4, transform.localScale.x / 4), 0, 0);

        }
        if (latajacy)
        {
            krasnal.transform.position = new Vector3(transform.position.x, krasnal.transform.position.y, transform.position.z);

            krasnal.transform.Translate(Random.Range(-transform.localScale.x / 4, transform.localScale.x / 4), 5, 0);
        }


    }

    /// <summary>
    /// Resetting sinceSpawn at each call lets FixedUpdate measure how long ago the last spawn call
    /// was.
    /// </summary>
    private void Cor()
    {
        sinceSpawn = 0;
        StartCoroutine("Spawn");

    }

    void FixedUpdate()
    {
        if (GameScript.Pause != true && BoosterClick.BoosterFreeze != true)
        {
            time = time + Time.deltaTime;
            sinceSpawn = sinceSpawn + Time.deltaTime;
            if (time >= 1)
            {
                time = 0;
                // Restarted each second so the interval follows the current GameTime; the next
                // spawn call comes one current interval after the last one.
                CancelInvoke("Cor");


                if (GameScript.ClassicMode)
                {
                    // The classic interval is 24 / (GameTime + 15) s: 1.6 s at 0 s, 0.8 s at 15 s,
                    // and 0.24 s at 85 s.
                    float interval = 2f / ((GameScript.GameTime + 15) / 12);
                    // The first call comes after the rest of the interval, e.g. an interval of 0.8
                    // s with 0.5 s since the last call fires in 0.3 s, and never after less than
                    // 0.
                    InvokeRepeating("Cor", Mathf.Max(0f, interval - sinceSpawn), interval);
                }
                if (GameScript.TimeMode)
                {
                    // The time-mode interval is 16 / (GameTime + 30) s: about 0.53 s at 0 s and
                    // 0.16 s at 70 s.
                    float interval = 2f / ((GameScript.GameTime + 30) / 8);
                    InvokeRepeating("Cor", Mathf.Max(0f, interval - sinceSpawn), interval);
                }
            }
        }
        else
        {
            // time keeps its count while stopped, so rescheduling resumes at the next full second
            // of unpaused play.
            CancelInvoke("Cor");
        }



    }

    void Start()
    {
        // If the scene starts paused, nothing is invoked here, and FixedUpdate schedules Cor
        // within a second of unpaused play.
        if (GameScript.Pause != true)
        {
            if (GameScript.ClassicMode)
            {
                InvokeRepeating("Cor", 0.5f, (2f / ((GameScript.GameTime + 15) / 12)));
            }
            if (GameScript.TimeMode)
            {
                InvokeRepeating("Cor", 0.5f, (2f / ((GameScript.GameTime + 30) / 8)));
            }
        }


    }
}
