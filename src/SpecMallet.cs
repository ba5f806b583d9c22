/*
 * Upgrades the Mallet on the same GameObject: LoadSpec positions the weapon loaders, loads it,
 * adds 5 HP and 20 price, then renames the loader's weapon.
 */
using UnityEngine;

public class SpecMallet : MonoBehaviour {

	public int addExtraHP = 5; 
	public string SpecName = "SpecMallet";
	public int addPrice = 20;
	
	
	public void LoadSpec(){
		PlaseOfCollControlers.SetPositionOfWeaponLoaders();
		Mallet so = this.gameObject.GetComponent<Mallet>();
		so.Load();
		so.LoadToCurCollect();
		so.AddExtraHP(addExtraHP);
		so.IncreacePrice(addPrice);
		SetSpecName();
	}
	
	public void SetSpecName(){
		PlaseOfCollControlers.weaponLoader.SetWeaponName(SpecName);
	}

	public string GetHitPointsFotInventory(){
		return "11-16";
	}
}
