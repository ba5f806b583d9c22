/*
 * Adds a special layer over the Pailos on the same GameObject: LoadSpec loads the weapon and its
 * collect data, adds extra HP, then sends SpecName to the weapon loader.
 */
using UnityEngine;
public class SpecPailos : MonoBehaviour
{
public int addExtraHP = 4;
public string SpecName = "SpecPailos";
	public SpecPailos()
	{
	}
	public void LoadSpec()
	{
        // GetComponent returns null if no Pailos is on this GameObject, and the next call then
        // throws.
        Pailos temp = gameObject.GetComponent<Pailos>();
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
     return "10-20";
	 }
}
