/*
 * Zero-damage bow with zeroed modifiers, and no rig references or type set.
 */
using UnityEngine;

public class EmptyBow : Bow {

	public EmptyBow ()
	{
		
	}
	
	void Awake ()
	{
		SetUp ();
	}
	
	public void SetUp()
	{
		Name = "EmptyBow";
		attack = 0;
		WM = new int[2];
	}
}
