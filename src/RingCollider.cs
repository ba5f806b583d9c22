/*
 * When a hero touches it, marks the hero's ring as collected through HeroKeys and destroys this
 * object's whole hierarchy.
 */
using UnityEngine;

public class RingCollider : MonoBehaviour
{

	void OnTriggerEnter(Collider other)
	{
		if (other.transform.root.tag == "Hero")
		{
			other.transform.root.transform.GetComponent<HeroKeys>().SetRingToTrue();
			Destroy(this.transform.root.gameObject);
		}
	}
}
