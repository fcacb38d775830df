/*
 * Drives one enemy. Each unpaused, unfrozen physics step it moves forward and, past a z limit,
 * turns to face its goal object. Reaching the goal takes a life in classic mode or time in time
 * mode, then removes the enemy. HitDwarf is called by the swipe detector and HitDwarf(int) by
 * explosions. A hit either fires a laser copy while that booster is on or lowers life, and the
 * killing hit calls Dead, which records kill statistics, adds score and destroys the object. A
 * static list holds every live enemy so explosions can find their neighbours.
 */
using System.Collections.Generic;
using UnityEngine;

public class KrasnalBehavoiur : MonoBehaviour {

    public int life;
    public int speed;
    public int score;

    public GameObject BloodSplash;
    public GameObject[] BloodSplashes; 


    /// <summary>
    /// Kind flags read in Dead, and latajacy also picks the goal and turn limit in Start; the flags
    /// are checked independently, so an enemy with several set is counted once for each.
    /// </summary>
    public bool latajacy;
    public bool silny;
    public bool gornik;
    public bool gruby;
    public bool zwykly;
    public bool trafionylaserem;

    public GameObject cel;


    /// <summary>
    /// Z position below which the enemy starts turning toward its goal: 0 for ground kinds, 2 for
    /// latajacy.
    /// </summary>
    private float ZRotation;

    public GameObject Laser;

    /// <summary>
    /// Set before Explosion runs, so the gornik branch of Dead runs at most once per enemy.
    /// </summary>
    private bool exploded;

    /// <summary>
    /// Filled in Start and emptied in OnDestroy. Destroy takes effect at the end of the frame, so a
    /// killed enemy stays listed until then.
    /// </summary>
    public static List<GameObject> AllKrasnals = new List<GameObject>();

    void Start()
    {
        AllKrasnals.Add(gameObject);
        exploded = false;
        if (latajacy != true)
        {
            // Read from the statics that each celscript sets for itself.
            cel = celscript.cel;
           ZRotation = 0;

        } 
        else
        {
            cel = celscript.latajacyCel;
            ZRotation = 2;

        }
    }

    private float movement;
    void FixedUpdate()
    {
        if (GameScript.Pause != true && BoosterClick.BoosterFreeze != true)
        {
            // Inside FixedUpdate, Time.deltaTime equals the fixed step, so speed is in units per
            // second.
            movement = speed * Time.deltaTime;
            // Motion is along local -z, so once the rotation below changes, the path bends toward
            // the goal.
            transform.Translate(-Vector3.forward * movement);

            if (transform.position.z < ZRotation)
            {
                // The rotation looks from the goal toward the enemy, so local forward points away
                // from the goal and moving along -forward heads toward it.
                Quaternion rotation = Quaternion.LookRotation(transform.position - cel.transform.position);
                // The turn blend is capped at 1, e.g. 4.5 * 0.02 s gives 0.09 per step.
                float turn = Mathf.Min(4.5f * Time.deltaTime, 1);
                transform.rotation = Quaternion.Lerp(transform.rotation, rotation, turn);
            }

            // Arrival is judged on z alone; the x offset does not matter.
            if (transform.position.z <= cel.transform.position.z)
            {
                if (GameScript.ClassicMode)
                {
                    // SetLives(1), used for latajacy, also calls Achievement(15) when lives run
                    // out.
                    ScoreChange.GUINumbers.SubstractLives();

                    if (latajacy != true)
                    {
                        ScoreChange.GUINumbers.SetLives();
                    }
                    else
                    {
                        ScoreChange.GUINumbers.SetLives(1);
                    }

                }
                else if (GameScript.TimeMode)
                {
                    // Takes 5 s off the clock (floored at 0); SetScore redraws the score and can
                    // add time back if a score threshold was passed.
                    ScoreChange_TM.GUINumbers_TM.SubstractLives();

                    if (latajacy != true)
                    {
                        ScoreChange_TM.GUINumbers_TM.SetScore();
                    }
                    else
                    {
                        ScoreChange_TM.GUINumbers_TM.SetScore();
                    }

                }




                // Removed without Dead, so no score or kill statistics are recorded.
                Destroy(this.gameObject);
            }

        }

    }

    void OnDestroy()
    {
        AllKrasnals.Remove(gameObject);
    }

    public void HitDwarf()
    {
        if (GameScript.Pause != true)
        {
            if (BoosterClick.BoosterLaser)
            {

                
                // Each shot copies the Laser template.
                GameObject shot = Instantiate(Laser);
                shot.transform.LookAt(transform.position);
                if (latajacy != true)
                {
                    // Keeps only the yaw, so the shot stays level toward ground enemies; for
                    // latajacy the full look rotation keeps the pitch toward the raised target.
                    shot.transform.eulerAngles = new Vector3(0.0f, shot.transform.rotation.eulerAngles.y, 0.0f);
                }
                
                




            }
            else
            {
               

                life--;


                // Only the hit that takes the last life kills: a dwarf hit again before it is
                // removed at the end of the frame does not die twice.
                if (life == 0)
                {

                    Dead();

                }

            }
        }
    }

    /// <summary>
    /// Unlike HitDwarf(), this ignores pause and the laser booster. For example, life 3 and i 10
    /// leave life at -7, and -7 + 10 = 3 &gt; 0, so Dead runs; a second hit of 10 leaves -17, and
    /// -17 + 10 = -7 fails the check.
    /// </summary>
    public void HitDwarf(int i)
    {

        life = life - i;
       

        // As in HitDwarf(), only the hit that takes the last life kills.
        if (life <= 0 && life + i > 0)
        {

            Dead();

        }
       
    }

    /// <summary>
    /// The gornik path triggers the explosion and records score and booster statistics once. The
    /// other path spawns blood, records per-kind statistics and adds score. Both paths end by
    /// destroying the object.
    /// </summary>
    private void Dead()
    {
        
        if (gornik == true && exploded != true)
        {
            PlayerPrefsScript.Zabici_Gornicy();
            exploded = true;

            if (GetComponent<WybuchajacyExplode>())
            {
                GetComponent<WybuchajacyExplode>().Explosion();

            }

            

                if (GameScript.ClassicMode)
            {
                ScoreChange.GUINumbers.score += score;
                ScoreChange.GUINumbers.SetScore();

            }
            else if (GameScript.TimeMode)
            {
                ScoreChange_TM.GUINumbers_TM.score += score;
                ScoreChange_TM.GUINumbers_TM.SetScore();

            }

            if (BoosterClick.BoosterFreeze)
            {
                PlayerPrefsScript.Zabici_Booster_Freeze();
            }
            if (BoosterClick.BoosterLaser)
            {
                PlayerPrefsScript.Zabici_Booster_Laser();

            }
            if (BoosterClick.BoosterSwipe)
            {
                PlayerPrefsScript.Zabici_Booster_Swipe();

            }

            PlayerPrefsScript.Suma_zabitych();


        }


        if (gornik != true)
        {
            // Each non-gornik kill leaves a splash effect; zwykly and silny may also leave a floor
            // decal.
            Instantiate(BloodSplash, transform.position, new Quaternion());

            if (zwykly || silny)
            {

                // The decal is made only when the graphics setting is 0. It sits just above y = 0,
                // laid flat by the 90° tilt and spun to a random angle about the vertical.
                if (PlayerPrefs.GetInt(PlayerPrefsScript.PLAYER_PREFS_GRAPHICS) == 0)
                {
                    // The int overload of Random.Range excludes its upper bound, so any index from
                    // 0 to Length - 1 can be chosen.
                    GameObject Blood = Instantiate(BloodSplashes[Random.Range(0,BloodSplashes.Length)]);

                    Blood.transform.position = new Vector3(transform.position.x,0.003f,transform.position.z);
                    Blood.transform.rotation = Quaternion.Euler(90, Random.Range(0,360) , 0);
                }
                
                
            }



            if (gruby)
            {
                PlayerPrefsScript.Zabici_Grubi();
                GetComponent<GrubyKrasnalExplode>().Explode();
            }

            if (latajacy == true)
            {

                PlayerPrefsScript.Zabici_Latajacy();
            }

            if (silny == true)
            {

                PlayerPrefsScript.Zabici_Silni();
            }
            if (zwykly == true)
            {

                PlayerPrefsScript.Zabici_Zwykli();
            }
           

            // The score goes to whichever mode's counter is active; the two checks don't exclude
            // each other.
            if (GameScript.ClassicMode)
            {
                ScoreChange.GUINumbers.score += score;
                ScoreChange.GUINumbers.SetScore();

            }

            if (GameScript.TimeMode)
            {
                ScoreChange_TM.GUINumbers_TM.score += score;
                ScoreChange_TM.GUINumbers_TM.SetScore();

            }

            if (BoosterClick.BoosterFreeze)
            {
                PlayerPrefsScript.Zabici_Booster_Freeze();
            }
            if (BoosterClick.BoosterLaser)
            {
                PlayerPrefsScript.Zabici_Booster_Laser();

            }
            if (BoosterClick.BoosterSwipe)
            {
                PlayerPrefsScript.Zabici_Booster_Swipe();

            }

            PlayerPrefsScript.Suma_zabitych();

        }

        


        Destroy(this.gameObject);
    }


}
