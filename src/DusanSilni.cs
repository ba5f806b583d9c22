/*
 * On Awake, SetUp sets name "DusanSilni", allows a shield, takes price 100, and chooses TP by
 * constants.PAID; TP_ST and WM match in both branches.
 */
using UnityEngine;

public class DusanSilni : Weapon {
	
	public DusanSilni(){
		
	}
	
	void Awake(){
		SetUp();
	}
	
	public void SetUp(){
		Name = "DusanSilni";
		
		CanUseShield = true;
		
		Price = CollectableConsts.WEAPON_DUSANSILNI;
		
		if(!constants.PAID){
			TP = new int[]{5,9};
			TP_ST = new int[]{15, 1};	
			WM = new int[]{5,2};	
		}else{
			TP = new int[]{2,7};
			TP_ST = new int[]{15, 1};	
			WM = new int[]{5,2};
		}
	}
}
