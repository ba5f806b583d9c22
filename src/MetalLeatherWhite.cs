/*
 * Armor that Awake sets to rating 12 with its catalogue price constant.
 */
using UnityEngine;

public class MetalLeatherWhite : Armor 
{
	public MetalLeatherWhite ()
	{
		
	}
	
	void Awake ()
	{
		SetUp ();
	}
	
	public void SetUp()
	{
		Name = "MetalLeatherWhite";
		ArmorRating = 12;
		Price = CollectableConsts.ARMOR_METALLEATHERWHITE;
	}
}
