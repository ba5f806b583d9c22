/*
 * Armor with rating 1 whose SetUp leaves Price at its serialized or default value.
 */
using UnityEngine;
 
public class EmptyArmor : Armor {

	public EmptyArmor ()
	{
		
	}
	
	void Awake ()
	{
		SetUp ();
	}
	
	public void SetUp()
	{
		Name = "EmptyArmor";
		ArmorRating = 1;
	}

}
