/*
 * When the hero's "FightCollider" enters this trigger, hands this object's root to the main
 * camera's NpcDialog and keeps the returned flag.
 */
using UnityEngine;


public class NPCCollision : MonoBehaviour{

	NpcDialog dialog;
	private bool wasInCollision = false;

	// Use this for initialization
	void Start ()
	{
		dialog = Camera.main.transform.GetComponent<NpcDialog>();
	}
	

	void OnTriggerEnter(Collider other)
	{

		if (other.name == "FightCollider" && other.transform.root.tag == "Hero")
		{
			if(dialog != null)
			{
                wasInCollision = dialog.OnEnter(this.transform.root.gameObject, wasInCollision);
			}
		}



	}
	
}
