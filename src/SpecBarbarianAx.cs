/*
 * Adds a special layer over the BarbarianAx on the same GameObject: LoadSpec runs the weapon's
 * Load and LoadToCurCollect, adds extra HP, then sends SpecName to the weapon loader.
 */
using UnityEngine;
public class SpecBarbarianAx : MonoBehaviour
{
public int addExtraHP = 5;
public string SpecName = "SpecBarbarianAx";
	public SpecBarbarianAx()
	{
	}
	public void LoadSpec()
	{
        BarbarianAx temp = gameObject.GetComponent<BarbarianAx>();
        temp.Load();
        temp.LoadToCurCollect();
        temp.AddExtraHP(this.addExtraHP);
        SetSpecName();
	}
    public void SetSpecName()
    {
         PlaseOfCollControlers.SetPositionOfWeaponLoaders ();
         PlaseOfCollControlers.weaponLoader.SetWeaponName(this.SpecName);
    }

	void Start ()
	{

	}


	void Update ()
	{

	}

   public string GetHitPointsFotInventory()
   {
     // Returns fixed text; it is not computed from TP or addExtraHP.
     return "10-25";
   }
}
