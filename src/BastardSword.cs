/*
 * On Awake, SetUp sets name "BastardSword", allows a shield, takes price 19 from
 * CollectableConsts, and assigns the same TP, TP_ST, WM whatever constants.PAID is.
 */
using UnityEngine;

public class BastardSword : Weapon {
	
	public BastardSword(){
		
	}
	
	void Awake(){
		SetUp();
	}
	
	public void SetUp(){
		Name = "BastardSword";
		
		CanUseShield = true;	
		
		Price = CollectableConsts.WEAPON_BASTARD_SWORD;
		
		if(!constants.PAID){
			TP = new int[]{1,5};
			TP_ST = new int[]{11, 5};	
			WM = new int[]{0,1};	
		}else{
			TP = new int[]{1,5};
			TP_ST = new int[]{11, 5};	
			WM = new int[]{0,1};
		}
	}

}
