/*
 * Turns on this object's Halo while the hero is inside the trigger and turns it off when the hero
 * leaves.
 */
using UnityEngine;

public class TreasureChestTriggerOut : MonoBehaviour {

	private Behaviour b;

	void OnTriggerEnter(Collider other)
	{
		if(other.transform.root.tag == "Hero")
		{
			b = (Behaviour)transform.GetComponent("Halo");
			b.enabled = true;
		}

	}

	void OnTriggerExit(Collider other)
	{
		if(other.transform.root.tag == "Hero")
		{
			b.enabled = false;
		}
	}
}
