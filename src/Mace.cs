/*
 * On Awake, SetUp sets name "Mace", allows a shield, takes price 30, and picks TP by
 * constants.PAID while TP_ST and WM stay the same.
 */
using UnityEngine;

public class Mace : Weapon {
	
	public Mace(){
		
	}
	
	void Awake(){
		SetUp();
	}
	
	public void SetUp(){
		Name = "Mace";
		
		CanUseShield = true;	
		
		Price = CollectableConsts.WEAPON_MACE;
		
		if(!constants.PAID){
			TP = new int[]{2,5};
			TP_ST = new int[]{10, 2};	
			WM = new int[]{0,1};	
		}else{
			TP = new int[]{2,1};
			TP_ST = new int[]{10, 2};	
			WM = new int[]{0,1};
		}
	}

}
