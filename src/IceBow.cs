/*
 * Type-2 bow with low damage of 5 but attack +3 and defence +1. Its rig references come from its
 * public fields during Awake.
 */
using UnityEngine;

public class IceBow : Bow 
{
	public GameObject tbowString;
	public GameObject tdefaultStringPoz;
	public Transform tbowElbowDown;
	public Transform tbowElbowUp;

	public IceBow ()
	{
		
	}
	
	void Awake ()
	{
		SetUp ();
	}
	
	public void SetUp()
	{
		Name = "IceBow";
		attack = 5;
		WM[0] = 3;
		WM[1] = 1;
		bowString = tbowString;
		defaultStringPoz = tdefaultStringPoz;
		bowElbowDown = tbowElbowDown;
		bowElbowUp = tbowElbowUp;
		bowType = 2;
		Price = CollectableConsts.ICE_BOW;
	}
}
