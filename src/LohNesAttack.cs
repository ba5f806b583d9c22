/*
 * Passes a hero contact on this collider to the LohNesInit set by SetReference, whose DoDamage
 * rolls for a hit.
 */
using UnityEngine;

public class LohNesAttack : MonoBehaviour {

    LohNesInit lohNes;

    void OnTriggerEnter(Collider other)
    {
        if (other.transform.root.tag == "Hero")
        {
            lohNes.DoDamage();
        }
    }


    public void SetReference(LohNesInit loh)
    {
        lohNes = loh;
    }
}
