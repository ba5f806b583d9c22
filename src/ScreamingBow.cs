/*
 * Bow with damage 17 and +1 to both modifiers. Like the other non-empty bows, Awake copies its
 * Inspector rig references into the base class.
 */
using UnityEngine;

public class ScreamingBow : Bow 
{
	public GameObject tbowString;
	public GameObject tdefaultStringPoz;
	public Transform tbowElbowDown;
	public Transform tbowElbowUp;

	public ScreamingBow ()
	{
		
	}
	
	void Awake ()
	{
		SetUp ();
	}
	
	public void SetUp()
	{
		Name = "ScreamingBow";
		attack = 17;
		WM[0] = 1;
		WM[1] = 1;
		bowString = tbowString;
		defaultStringPoz = tdefaultStringPoz;
		bowElbowDown = tbowElbowDown;
		bowElbowUp = tbowElbowUp;
		Price = CollectableConsts.SCREAMING_BOW;
	}
}
