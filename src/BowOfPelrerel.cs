/*
 * Bow with damage 8, positive attack and defence modifiers, and type 1. Awake copies the rig
 * fields assigned in the Inspector into the base fields that Load uses.
 */
using UnityEngine;

public class BowOfPelrerel : Bow 
{
	public GameObject tbowString;
	public GameObject tdefaultStringPoz;
	public Transform tbowElbowDown;
	public Transform tbowElbowUp;

	public BowOfPelrerel ()
	{
		
	}
	
	void Awake ()
	{
		SetUp ();
	}
	
	public void SetUp()
	{
		Name = "BowOfPelrerel";
		attack = 8;
		WM[0] = 2;
		WM[1] = 3;
		bowString = tbowString;
		defaultStringPoz = tdefaultStringPoz;
		bowElbowDown = tbowElbowDown;
		bowElbowUp = tbowElbowUp;
		bowType = 1;
		Price = CollectableConsts.BOW_PELREREL;
	}
}
