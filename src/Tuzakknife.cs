/*
 * On Awake, SetUp sets name "Tuzakknife", allows a shield, takes price 16 from CollectableConsts,
 * and assigns identical TP, TP_ST, WM under either constants.PAID branch.
 */
using UnityEngine;

public class Tuzakknife : Weapon {
	
	public Tuzakknife(){
		
	}
	
	void Awake(){
		SetUp();
	}
	
	public void SetUp(){
		Name = "Tuzakknife";
		
		CanUseShield = true;		
		
		Price = CollectableConsts.WEAPON_TUZAKKNIFE;
		
		if(!constants.PAID){
			TP = new int[]{1,1};
			TP_ST = new int[]{12, 4};	
			WM = new int[]{0,2};	
		}else{
			TP = new int[]{1,1};
			TP_ST = new int[]{12, 4};	
			WM = new int[]{0,2};
		}
	}

}
