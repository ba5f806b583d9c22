/*
 * Armor set up on Awake with rating 9 and its catalogue price.
 */
using UnityEngine;

public class ChainMantle : Armor 
{
	public ChainMantle ()
	{
		
	}
	
	void Awake ()
	{
		SetUp ();
	}
	
	public void SetUp()
	{
		Name = "ChainMantle";
		ArmorRating = 9;
		Price = CollectableConsts.ARMOR_CHAINMANTLE;
	}
}
