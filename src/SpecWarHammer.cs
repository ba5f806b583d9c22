/*
 * Upgrades the WarHammer on the same GameObject: LoadSpec positions the weapon loaders, calls Load
 * and LoadToCurCollect, adds 5 HP and 20 price, then sets SpecName.
 */
using UnityEngine;

public class SpecWarHammer : MonoBehaviour {

	public int addExtraHP = 5; 
	public string SpecName = "SpecWarHammer";
	public int addPrice = 20;
	
	
	public void LoadSpec(){
		PlaseOfCollControlers.SetPositionOfWeaponLoaders();
		// Needs a WarHammer on this GameObject; otherwise so is null and so.Load() throws.
		WarHammer so = this.gameObject.GetComponent<WarHammer>();
		so.Load();
		so.LoadToCurCollect();
		so.AddExtraHP(addExtraHP);
		so.IncreacePrice(addPrice);
		SetSpecName();
	}
	
	public void SetSpecName(){
		PlaseOfCollControlers.weaponLoader.SetWeaponName(SpecName);
	}

	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
	}
	
	/// <summary>
	/// A literal string; it does not read the WarHammer's values.
	/// </summary>
	public string GetHitPointsFotInventory(){
		return "10-20";
	}
}
