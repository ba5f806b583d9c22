/*
 * Adds a special layer over the Gruufhai on the same GameObject: LoadSpec loads the weapon and its
 * collect data, adds extra HP, then sends SpecName to the weapon loader.
 */
using UnityEngine;
public class SpecGruufhai : MonoBehaviour
{
public int addExtraHP = 3;
public string SpecName = "SpecGruufhai";
	public SpecGruufhai()
	{
	}
	public void LoadSpec()
	{
        Gruufhai temp = gameObject.GetComponent<Gruufhai>();
        temp.Load();
        temp.LoadToCurCollect();
        temp.AddExtraHP(this.addExtraHP);
        // Runs last, so SpecName is the final weapon name LoadSpec sends to weaponLoader.
        SetSpecName();
	}
    public void SetSpecName()
    {
         PlaseOfCollControlers.SetPositionOfWeaponLoaders ();
         PlaseOfCollControlers.weaponLoader.SetWeaponName(this.SpecName);
    }
    public string GetHitPointsFotInventory()
   {
     return "10-15";
   }
}
