/*
 * Stores this object in a static as the enemies' goal, the ground goal or the latajacy goal by its
 * flag; KrasnalBehavoiur reads it in Start.
 */
using UnityEngine;

public class celscript : MonoBehaviour {

    static public GameObject cel;
    static public GameObject latajacyCel;

    public bool latajacy;

    // Use this for initialization
    void Start () {
		if(latajacy != true)
        {
            cel = this.gameObject;
        }
        else
        {
            latajacyCel = this.gameObject;
        }
	}
	
	
}
