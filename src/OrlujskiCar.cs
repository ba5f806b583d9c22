/*
 * On Awake, SetUp sets name "OrlujskiCar", forbids a shield, takes price 50, and picks TP by
 * constants.PAID while TP_ST and WM stay the same.
 */
using UnityEngine;

public class OrlujskiCar : Weapon {
	
	public OrlujskiCar(){
		
	}
	
	void Awake(){
		SetUp();
	}
	
	public void SetUp(){
		Name = "OrlujskiCar";
		
		CanUseShield = false;
		Price = CollectableConsts.WEAPON_ORLUJSKICAR;		
		
		if(!constants.PAID){
			TP = new int[]{4,4};
			TP_ST = new int[]{20, 1};	
			WM = new int[]{2,-2};	
		}else{
			TP = new int[]{2,1};
			TP_ST = new int[]{20, 1};	
			WM = new int[]{2,-2};
		}
	}

}
