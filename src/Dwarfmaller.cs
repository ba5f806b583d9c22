/*
 * On Awake, SetUp sets name "Dwarfmaller", forbids a shield, takes price 22, and picks TP by
 * constants.PAID while TP_ST and WM do not change.
 */
using UnityEngine;

public class Dwarfmaller : Weapon {
	
	public Dwarfmaller(){
		
	}
	
	void Awake(){
		SetUp();
	}
	
	public void SetUp(){
		Name = "Dwarfmaller";
		
		CanUseShield = false;
		
		
		Price = CollectableConsts.WEAPON_DWARFMALLET;
		
		if(!constants.PAID){
			TP = new int[]{1,8};
			TP_ST = new int[]{13, 3};	
			WM = new int[]{0,-2};	
		}else{
			TP = new int[]{2,1};
			TP_ST = new int[]{13, 3};	
			WM = new int[]{0,-2};
		}
	}
}
