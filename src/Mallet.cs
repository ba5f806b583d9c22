/*
 * On Awake, SetUp sets name "Mallet", forbids a shield, takes price 24, and picks TP by
 * constants.PAID while TP_ST and WM stay the same.
 */
using UnityEngine;

public class Mallet : Weapon {
	
	public Mallet(){
		
	}
	
	void Awake(){
		SetUp();
	}
	
	public void SetUp(){
		Name = "Mallet";
		
		CanUseShield = false;
		Price = CollectableConsts.WEAPON_MALLET;
		
		if(!constants.PAID){
			TP = new int[]{1,9};
			TP_ST = new int[]{13, 3};	
			WM = new int[]{-1,-4};	
		}else{
			TP = new int[]{2,0};
			TP_ST = new int[]{13, 3};	
			WM = new int[]{-1,-4};
		}
	}

}
