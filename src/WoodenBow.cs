/*
 * Bow with damage 15, no attack bonus and defence -1. SetUp does not assign bowType, so Load and
 * GetBowType give 0.
 */
using UnityEngine;

public class WoodenBow : Bow 
{
	public GameObject tbowString;
	public GameObject tdefaultStringPoz;
	public Transform tbowElbowDown;
	public Transform tbowElbowUp;

	public WoodenBow ()
	{
		
	}
	
	void Awake ()
	{
		SetUp ();
	}
	
	public void SetUp()
	{
		Name = "WoodenBow";
		attack = 15;
		WM[0] = 0;
		WM[1] = -1;
		bowString = tbowString;
		defaultStringPoz = tdefaultStringPoz;
		bowElbowDown = tbowElbowDown;
		bowElbowUp = tbowElbowUp;
		Price = CollectableConsts.WOODEN_BOW;
	}
}
