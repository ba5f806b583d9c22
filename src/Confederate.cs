/*
 * On Awake, SetUp sets name "Confederate", allows a shield, takes price 22, and picks TP by
 * constants.PAID while TP_ST and WM stay the same.
 */
using UnityEngine;

public class Confederate : Weapon {
	
	public Confederate(){
		
	}
	
	void Awake(){
		SetUp();
	}
	
	public void SetUp(){
		Name = "Confederate";
		
		CanUseShield = true;
		
		
		Price = CollectableConsts.WEAPON_CONFEDERATE;
		
		if(!constants.PAID){
			TP = new int[]{2,6};
			TP_ST = new int[]{15, 6};	
			WM = new int[]{1,-1};	
		}else{
			TP = new int[]{1,6};
			TP_ST = new int[]{15, 6};	
			WM = new int[]{1,-1};
		}
	}
}
