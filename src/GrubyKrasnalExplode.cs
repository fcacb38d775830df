/*
 * Spawns one copy each of the three assigned prefabs at this object's position, moved 0, 0.4 and
 * 0.8 units along each copy's own up axis so they don't overlap.
 */
using UnityEngine;

public class GrubyKrasnalExplode : MonoBehaviour {

    public GameObject Small1;
    public GameObject Small2;
    public GameObject Small3;


	/// <summary>
	/// Called from KrasnalBehavoiur.Dead for gruby enemies, and does not destroy this object
	/// itself.
	/// </summary>
	public void Explode () {

        GameObject small1 = Instantiate(Small1);

        small1.transform.position = this.transform.position;
        small1.transform.Translate(0, 0, 0);

        GameObject small2 = Instantiate(Small2);

        small2.transform.position = this.transform.position;
        small2.transform.Translate(0, 0.4f, 0);

        GameObject small3 = Instantiate(Small3);

        small3.transform.position = this.transform.position;
        small3.transform.Translate(0, 0.8f, 0);
    }
}
