using UnityEngine;

public class WybuchajacyExplode : MonoBehaviour {

    public GameObject FX_wybuch;
    int hits = 0;

    public void Explosion()
    {
         

        GameObject wybuch = Instantiate(FX_wybuch);

        // The effect is placed at ground height.
        wybuch.transform.position = new Vector3(transform.position.x, 0, transform.position.z);

        foreach (var item in KrasnalBehavoiur.AllKrasnals) 
  
        {
            
            // Each enemy within 6 units takes 10 damage, including this one. More than five hits
            // grants achievement 14. hits keeps counting across calls.
            if (Vector3.Distance(item.transform.position, transform.position) < 6)
            {
                item.GetComponent<KrasnalBehavoiur>().HitDwarf(10);
                hits++;
            }
        }

        if (hits >5)
        {
            PlayerPrefsScript.Achievement(14);
        }

    }
}
