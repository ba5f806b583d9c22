/*
 * On Awake, SetUp sets name "RunedIron", forbids a shield, takes price 28, and picks TP by
 * constants.PAID while TP_ST and WM stay the same.
 */
using UnityEngine;

public class RunedIron : Weapon {
	
	public RunedIron(){
		
	}
	
	void Awake(){
		SetUp();
	}
	
	public void SetUp(){
		Name = "RunedIron";
		
		CanUseShield = false;
		Price = CollectableConsts.WEAPON_RUNEDIRON;
		
		if(!constants.PAID){
			TP = new int[]{2,5};
			TP_ST = new int[]{15, 2};	
			WM = new int[]{0,1};	
		}else{
			TP = new int[]{2,1};
			TP_ST = new int[]{15, 2};	
			WM = new int[]{0,1};
		}
	}
}
