/*
 * Bow with damage 18, attack +3 and defence +2. SetUp does not assign bowType, so it stays 0
 * unless it is set elsewhere.
 */
using UnityEngine;

public class KnightBow : Bow 
{
	public GameObject tbowString;
	public GameObject tdefaultStringPoz;
	public Transform tbowElbowDown;
	public Transform tbowElbowUp;

	public KnightBow ()
	{
		
	}
	
	void Awake ()
	{
		SetUp ();
	}
	
	public void SetUp()
	{
		Name = "KnightBow";
		attack = 18;
		WM[0] = 3;
		WM[1] = 2;
		bowString = tbowString;
		defaultStringPoz = tdefaultStringPoz;
		bowElbowDown = tbowElbowDown;
		bowElbowUp = tbowElbowUp;
		Price = CollectableConsts.KNIGHT_BOW;
	}
}
