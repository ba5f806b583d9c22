/*
 * Bow with damage 12, no attack bonus and defence -1. Its rig comes from its public fields on
 * Awake, and bowType is left at 0.
 */
using UnityEngine;

public class PesantBow : Bow 
{
	public GameObject tbowString;
	public GameObject tdefaultStringPoz;
	public Transform tbowElbowDown;
	public Transform tbowElbowUp;

	public PesantBow ()
	{
		
	}
	
	void Awake ()
	{
		SetUp ();
	}
	
	public void SetUp()
	{
		Name = "PesantBow";
		attack = 12;
		WM[0] = 0;
		WM[1] = -1;
		bowString = tbowString;
		defaultStringPoz = tdefaultStringPoz;
		bowElbowDown = tbowElbowDown;
		bowElbowUp = tbowElbowUp;
		Price = CollectableConsts.PESANT_BOW;
	}
}
