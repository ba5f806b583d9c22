/*
 * On Awake, SetUp sets name "BroadSword", allows a shield, takes price 10 from CollectableConsts,
 * and assigns the same TP, TP_ST, WM under either constants.PAID branch.
 */
using UnityEngine;

public class BroadSword : Weapon {
	
	public BroadSword(){
		
	}
	
	void Awake(){
		SetUp();
	}
	
	public void SetUp(){
		Name = "BroadSword";
		
		CanUseShield = true;	
		
		Price = CollectableConsts.WEAPON_BROAD_SWORD;

		if(!constants.PAID){
			TP = new int[]{1,4};
			TP_ST = new int[]{12, 3};	
			WM = new int[]{0,-1};	
		}else{
			TP = new int[]{1,4};
			TP_ST = new int[]{12, 3};	
			WM = new int[]{0,-1};
		}
	}
}
