/*
 * Passes this object's transform to the hero's HeroController when the hero enters the trigger,
 * and clears it again when the hero leaves.
 */
using UnityEngine;

public class BonusTrigger : MonoBehaviour {

	void OnTriggerEnter(Collider other){
		if(other.transform.tag == "Hero"){
			other.GetComponent<HeroController>().SetNpcForHead(transform);
		}
	}
	
	void OnTriggerExit(Collider other){
		if(other.transform.tag == "Hero"){
			other.GetComponent<HeroController>().ResetNpcHead();
		}
	}
}
