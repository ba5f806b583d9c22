/*
 * On Awake, SetUp sets name "WarHammer", forbids a shield, takes price 33, and picks TP by
 * constants.PAID while TP_ST and WM stay the same.
 */
using UnityEngine;

public class WarHammer : Weapon {
	
	public WarHammer(){
		
	}
	
	void Awake(){
		SetUp();
	}
	
	public void SetUp(){
		Name = "WarHammer";
		
		CanUseShield = false;	
		Price = CollectableConsts.WEAPON_WARHAMMER;	
		
		if(!constants.PAID){
			TP = new int[]{3,3};
			TP_ST = new int[]{20, 4};	
			WM = new int[]{0,-3};	
		}else{
			TP = new int[]{1,6};
			TP_ST = new int[]{20, 4};	
			WM = new int[]{0,-3};	
		}
	}

}
