/*
 * Weapon component whose Awake runs SetUp: name "ArcherSword", shield allowed, price 35 from
 * CollectableConsts, and TP, TP_ST, WM chosen by constants.PAID.
 */
using UnityEngine;

public class ArcherSword : Weapon {
	
	public ArcherSword(){
		
	}
	
	void Awake(){
		SetUp();
	}
	
	public void SetUp(){
		Name = "ArcherSword";
		
		CanUseShield = true;	
		
		Price = CollectableConsts.WEAPON_ARCHER_SWORD;
			if(!constants.PAID){
			TP = new int[]{2,8};
			TP_ST = new int[]{10, 5};	
			WM = new int[]{1,0};	
		}else{
			TP = new int[]{1,6};
			TP_ST = new int[]{10, 5};	
			WM = new int[]{1,0};
		}
	}

}
