/*
 * The highest-rated armour here, rating 16, with its price set on Awake.
 */
using UnityEngine;

public class MetalBlack : Armor 
{
	public MetalBlack ()
	{
		
	}

	void Awake ()
	{
		SetUp ();
	}
	
	public void SetUp()
	{
		Name = "MetalBlack";
		ArmorRating = 16;
		Price = CollectableConsts.ARMOR_METALBLACK;
	}
}
