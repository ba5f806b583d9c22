/*
 * On Awake, SetUp sets name "Gladius", allows a shield, takes price 13, and picks TP by
 * constants.PAID while TP_ST and WM stay the same.
 */
using UnityEngine;

public class Gladius : Weapon {
	
	public Gladius(){
		
	}
	
	void Awake(){
		SetUp();
	}
	
	public void SetUp(){
		Name = "Gladius";
		
		CanUseShield = true;
		
		Price = CollectableConsts.WEAPON_GLADIUS;
		
		if(!constants.PAID){
			TP = new int[]{2,3};
			TP_ST = new int[]{15, 3};	
			WM = new int[]{-1,-1};	
		}else{
			TP = new int[]{1,7};
			TP_ST = new int[]{15, 3};	
			WM = new int[]{-1,-1};
		}
	}

}
