/*
 * Tells the parent TriggerTerenParts whether the hero is inside this trigger by setting the
 * parent's trigerOneEnter flag.
 */
using UnityEngine;

public class TrigerOne : MonoBehaviour {

	private TriggerTerenParts triggerTerenParts;
	public bool trigerOneEnter;

	void OnTriggerEnter(Collider other)
	{
		if(other.transform.root.tag == "Hero")
		{
			triggerTerenParts.trigerOneEnter=true;
		}
	}
	
	void OnTriggerExit(Collider other)
	{
		if(other.transform.root.tag == "Hero")
		{
			triggerTerenParts.trigerOneEnter=false;
		}
	}

	void Start()
	{
		// The parent must carry TriggerTerenParts; the link is fetched in Start.
		triggerTerenParts=transform.parent.GetComponent<TriggerTerenParts>();
	}
}
