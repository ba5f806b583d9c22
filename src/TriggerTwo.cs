/*
 * Tells the parent TriggerTerenParts whether the hero is inside this trigger by setting the
 * parent's trigerTwoEnter flag.
 */
using UnityEngine;

public class TriggerTwo : MonoBehaviour {

	private TriggerTerenParts triggerTerenParts;
	public bool trigerTwoEnter;

	void OnTriggerEnter(Collider other)
	{
		if(other.transform.root.tag == "Hero")
		{
			triggerTerenParts.trigerTwoEnter=true;
		}
	}
	
	void OnTriggerExit(Collider other)
	{
		if(other.transform.root.tag == "Hero")
		{
			triggerTerenParts.trigerTwoEnter=false;
		}
	}
	
	void Start()
	{
		// The parent must carry TriggerTerenParts; the link is fetched in Start.
		triggerTerenParts=transform.parent.GetComponent<TriggerTerenParts>();
	}
}
