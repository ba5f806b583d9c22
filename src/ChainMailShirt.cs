/*
 * Armor whose Awake sets its name, rating 10 and the matching shop price constant.
 */
using UnityEngine;

public class ChainMailShirt : Armor 
{
	public ChainMailShirt ()
	{
		
	}
	
	void Awake ()
	{
		SetUp ();
	}
	
	public void SetUp()
	{
		Name = "ChainMailShirt";
		ArmorRating = 10;
		Price = CollectableConsts.ARMOR_CHAINMAILSHIRT;
	}
}
