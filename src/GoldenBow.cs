/*
 * The highest-damage bow here at 20, trading defence -2 for attack +4. SetUp leaves bowType unset,
 * so Load passes 0.
 */
using UnityEngine;

public class GoldenBow : Bow 
{
	public GameObject tbowString;
	public GameObject tdefaultStringPoz;
	public Transform tbowElbowDown;
	public Transform tbowElbowUp;

	public GoldenBow ()
	{
		
	}
	
	void Awake ()
	{
		SetUp ();
	}
	
	public void SetUp()
	{
		Name = "GoldenBow";
		attack = 20;
		WM[0] = 4;
		WM[1] = -2;
		bowString = tbowString;
		defaultStringPoz = tdefaultStringPoz;
		bowElbowDown = tbowElbowDown;
		bowElbowUp = tbowElbowUp;
		Price = CollectableConsts.GOLDEN_BOW;
	}
}
