/*
 * On Awake, SetUp sets name "HandAndAHalfSword", allows a shield, takes price 17 from
 * CollectableConsts, and assigns identical TP, TP_ST, WM under either constants.PAID branch.
 */
using UnityEngine;

public class HandAndAHalfSword : Weapon {
	
	public HandAndAHalfSword(){
		
	}
	
	void Awake(){
		SetUp();
	}
	
	public void SetUp(){
		Name = "HandAndAHalfSword";
		
		CanUseShield = true;
		
		
		Price = CollectableConsts.WEAPON_HANDANDAHALF_SWORD;
		
		if(!constants.PAID){
			TP = new int[]{1,6};
			TP_ST = new int[]{11, 4};	
			WM = new int[]{1,0};	
		}else{
			TP = new int[]{1,6};
			TP_ST = new int[]{11, 4};	
			WM = new int[]{1,0};
		}
	}
}
