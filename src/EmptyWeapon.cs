/*
 * On Awake sets fixed name, arrays and shield use; assigns no Price.
 */
using UnityEngine;

public class EmptyWeapon:Weapon{
	
	public EmptyWeapon(){
		
	}
	
	void Awake(){
		Name = "EmptyWeapon";
		
		TP = new int[]{1,4};
		TP_ST = new int[]{10, 3};	
		WM = new int[]{0,0};
		CanUseShield= true;
	}
}
