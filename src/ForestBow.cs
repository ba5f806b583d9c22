/*
 * Type-3 bow with damage 7, no attack bonus and defence +2. Awake copies its Inspector rig fields
 * into the base fields before Load sends them on.
 */
using UnityEngine;

public class ForestBow : Bow 
{
	public GameObject tbowString;
	public GameObject tdefaultStringPoz;
	public Transform tbowElbowDown;
	public Transform tbowElbowUp;

	public ForestBow ()
	{
		
	}
	
	void Awake ()
	{
		SetUp ();
	}
	
	public void SetUp()
	{
		Name = "ForestBow";
		attack = 7;
		WM[0] = 0;
		WM[1] = 2;
		bowString = tbowString;
		defaultStringPoz = tdefaultStringPoz;
		bowElbowDown = tbowElbowDown;
		bowElbowUp = tbowElbowUp;
		bowType = 3;
		Price = CollectableConsts.FOREST_BOW;
	}
}
