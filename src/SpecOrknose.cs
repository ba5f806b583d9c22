/*
 * Adds a special layer over the Orknose on the same GameObject: LoadSpec loads the weapon and its
 * collect data, adds extra HP, then sends SpecName to the weapon loader.
 */
using UnityEngine;
public class SpecOrknose : MonoBehaviour
{
/// <summary>
/// Public, so Unity can override the 3 per object from the Inspector before LoadSpec reads it.
/// </summary>
public int addExtraHP = 3;
public string SpecName = "SpecOrknose";
	public SpecOrknose()
	{
	}
	public void LoadSpec()
	{
        Orknose temp = gameObject.GetComponent<Orknose>();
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
     return "9-14";
   }
}
