/*
 * Ends boosters when their time runs out and, while the swipe booster is on, turns touches into
 * hits. Start clears all three booster flags. Each physics step compares EndTime with GameTime.
 * While swipe is on, it moves the shared trail object under the pointer and raycasts from the
 * first touch to hit an enemy there.
 */
using UnityEngine;

public class SwipeDetector : MonoBehaviour
{

    public float minSwipeDistY;
    public float minSwipeDistX;

    private Vector2 startPos;

    public GameObject trail;


    public static int InputCount = 0;
    public static int HitCount = 0;
    public static float EndTime = 0;

    void Start()
    {

        BoosterClick.BoosterLaser = false;
        BoosterClick.BoosterSwipe = false;
        BoosterClick.BoosterFreeze = false;
    }




    void FixedUpdate()
    {

        // EndTime is the GameTime at which boosters expire, and all three are cleared together.
        if (EndTime < GameScript.GameTime)
        {
            // Clears only when some booster is on, so FinishBar is not called every step after the
            // boosters have ended.
            if (BoosterClick.BoosterLaser || BoosterClick.BoosterSwipe || BoosterClick.BoosterFreeze)
            {

                EndTime = 0;

                BoosterClick.BoosterLaser = false;
                BoosterClick.BoosterSwipe = false;
                BoosterClick.BoosterFreeze = false;
                GUIBoosterManager.FinishBar();
            }

        }



        if (BoosterClick.BoosterSwipe == true)
        {



            //With PC mouse
            if (Input.GetMouseButtonDown(0))
            {
                Vector3 temp = Input.mousePosition;
                // A z of 1 places the trail one unit in front of the camera.
                temp.z = 1;
                // The mouse only moves the trail on a press and never hits; hits come only from
                // touches.
                ParticleDeath.Trailer.transform.position = Camera.main.ScreenToWorldPoint(temp);
            }

            //Touch on Phone
            if (Input.touchCount > 0)
            {
                // Only the first touch is used, and it is checked every physics step, so a held
                // finger hits the same enemy on each step.
                Vector3 temp = Input.GetTouch(0).position;
                temp.z = 1;
                ParticleDeath.Trailer.transform.position = Camera.main.ScreenToWorldPoint(temp);

                Ray ray = Camera.main.ScreenPointToRay(Input.GetTouch(0).position);

                RaycastHit hit;

                // Only the nearest collider counts, so anything in front of an enemy blocks the
                // hit.
                if (Physics.Raycast(ray, out hit))
                {
                    if (hit.transform.gameObject.GetComponent<KrasnalBehavoiur>() != null)
                    {
                        hit.transform.gameObject.GetComponent<KrasnalBehavoiur>().HitDwarf();
                    }
                }
            }




        }


    }



}
