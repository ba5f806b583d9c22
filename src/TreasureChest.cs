/*
 * Has InstantiateCollOnGround spawn the chest's contents on the ground when DestroyChest is
 * called.
 */
using UnityEngine;

public class TreasureChest : MonoBehaviour {

	public TreasureChest(){

	}

	//called from animation Chest
	public void DestroyChest()
	{
		transform.GetComponent<InstantiateCollOnGround>().CreateOnGround();
	}
}
