/*
 * Gives each enemy a random look at start. One roll picks the shirt and the sprite for both
 * sleeves, so they match, and a separate roll picks the face.
 */
using UnityEngine;

public class KrasnalLookRandomize : MonoBehaviour {

    public Sprite[] Koszulki;
    public Sprite[] Rekawy;
    public Sprite[] Twarze;


    public GameObject koszulka;
    public GameObject rekawL;
    public GameObject rekawP;
    public GameObject twarz;
	void Start () {
        int a = Random.Range(0, Koszulki.Length);

        koszulka.GetComponent<SpriteRenderer>().sprite = Koszulki[a];
        // Rekawy is indexed with the shirt roll, so it needs at least as many entries as Koszulki.
        rekawL.GetComponent<SpriteRenderer>().sprite = Rekawy[a];
        rekawP.GetComponent<SpriteRenderer>().sprite = Rekawy[a];

        int b = Random.Range(0, Twarze.Length);
        twarz.GetComponent<SpriteRenderer>().sprite = Twarze[b];
    }
	
	
}
