/*
 * Detects the Hero's FightCollider entering or leaving this trigger, but takes no action in either
 * case.
 */
using UnityEngine;

public class TradeCollision : MonoBehaviour {
		
	void OnTriggerEnter(Collider other) {		
		if(other.name == "FightCollider")
		{
			if(other.transform.root.name == "Hero")
			{
			}
		}
	}
	void OnTriggerExit(Collider other)
	{
		if(other.name == "FightCollider")
		{
			if(other.transform.root.name == "Hero")
			{
			}
		}
	}
}
