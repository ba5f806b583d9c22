/*
 * Upgrades the Dwarfmaller on the same GameObject: LoadSpec positions the weapon loaders, loads
 * it, adds 7 HP and 20 price, then renames the loader's weapon.
 */
using UnityEngine;

public class SpecDwarfmaller : MonoBehaviour {

	public int addExtraHP = 7; 
	public string SpecName = "SpecDwarfmaller";
	public int addPrice = 20;
	
	
	public void LoadSpec(){
		PlaseOfCollControlers.SetPositionOfWeaponLoaders();
		// GetComponent returns null when no Dwarfmaller is attached, and the next call then
		// throws.
		Dwarfmaller so = this.gameObject.GetComponent<Dwarfmaller>();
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
		return "13-18";
	}
}
