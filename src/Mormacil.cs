/*
 * On Awake, SetUp sets name "Mormacil", forbids a shield, takes price 28, and picks TP by
 * constants.PAID while TP_ST and WM stay the same.
 */
using UnityEngine;

public class Mormacil : Weapon {
	
	public Mormacil(){
		
	}
	
	void Awake(){
		SetUp();
	}
	
	public void SetUp(){
		Name = "Mormacil";
		
		CanUseShield = false;
		Price = CollectableConsts.WEAPON_MORMACIL;
		
		if(!constants.PAID){
			TP = new int[]{3,5};
			TP_ST = new int[]{19, 3};	
			WM = new int[]{-1,-4};	
		}else{
			TP = new int[]{2,2};
			TP_ST = new int[]{19, 3};	
			WM = new int[]{-1,-4};
		}
	}

}
