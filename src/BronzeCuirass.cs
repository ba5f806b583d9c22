/*
 * Armor with rating 6 and its shop price, set up on Awake.
 */
using UnityEngine;

public class BronzeCuirass : Armor 
{
	public BronzeCuirass ()
	{
		
	}

	void Awake ()
	{
		SetUp ();
	}
	
	public void SetUp()
	{
		Name = "BronzeCuirass";
		ArmorRating = 6;
		Price = CollectableConsts.ARMOR_BRONZECUIRASS;
	}
}
