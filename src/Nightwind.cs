/*
 * On Awake, SetUp sets name "Nightwind", allows a shield, takes price 16 from CollectableConsts,
 * and assigns identical TP, TP_ST, WM under either constants.PAID branch.
 */
using UnityEngine;

public class Nightwind : Weapon {
	
	public Nightwind(){
		
	}
	
	void Awake(){
		SetUp();
	}
	
	public void SetUp(){
		Name = "Nightwind";
		
		CanUseShield = true;	
		
		Price = CollectableConsts.WEAPON_NIGHTWIND;
		
		if(!constants.PAID){
			TP = new int[]{1,7};
			TP_ST = new int[]{11, 5};	
			WM = new int[]{0,1};	
		}else{
			TP = new int[]{1,7};
			TP_ST = new int[]{11, 5};	
			WM = new int[]{0,1};
		}
	}
}
