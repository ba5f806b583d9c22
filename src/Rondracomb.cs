/*
 * On Awake, SetUp sets name "Rondracomb", allows a shield, takes price 15 from CollectableConsts,
 * and assigns identical TP, TP_ST, WM under either constants.PAID branch.
 */
using UnityEngine;

public class Rondracomb : Weapon {
	
	public Rondracomb(){
		
	}
	
	void Awake(){
		SetUp();
	}
	
	public void SetUp(){
		Name = "Rondracomb";
		
		CanUseShield = true;	
		
		Price = CollectableConsts.WEAPON_RONDRACOMB;
		
		if(!constants.PAID){
			TP = new int[]{2,1};
			TP_ST = new int[]{12, 3};	
			WM = new int[]{-1,0};	
		}else{
			TP = new int[]{2,1};
			TP_ST = new int[]{12, 3};	
			WM = new int[]{-1,0};
		}
	}
}
