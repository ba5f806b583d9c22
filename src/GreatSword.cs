/*
 * On Awake, SetUp sets name "GreatSword", forbids a shield, takes price 35, and picks TP by
 * constants.PAID while TP_ST and WM stay the same.
 */
using UnityEngine;

public class GreatSword : Weapon {
	
	public GreatSword(){
		
	}
	
	void Awake(){
		SetUp();
	}
	
	public void SetUp(){
		Name = "GreatSword";
		
		CanUseShield = false;	
		Price = CollectableConsts.WEAPON_GREATSWORD;
		
		if(!constants.PAID){
			TP = new int[]{4,3};
			TP_ST = new int[]{21, 2};	
			WM = new int[]{2,-3};	
		}else{
			TP = new int[]{1,8};
			TP_ST = new int[]{21, 2};	
			WM = new int[]{2,-3};
		}
	}

}
