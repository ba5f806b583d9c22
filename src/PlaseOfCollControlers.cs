using UnityEngine;

public static class PlaseOfCollControlers
{
	public static WeaponLoader weaponLoader;
	public static ArmorLoader armorLoader;
	public static ShieldLoader shieldLoader;
	public static BowLoader bowLoader;
	public static OtherLoader otherLoader;
	public static ExtraCollectables extraCollectables;
	
	/// <summary>
	/// SET klase:
	/// 
	/// ...u slucaju da se ne siju po celoj sceni... u slucaju da se zove pre postojanja u sceni
	/// pre ucitavanja nivoa, dok je bio zapocet load, a.k.a. stavljaj naredbe za setovanje pre poziva
	/// </summary>
	
	public static void SetPositionOfShieldLoaders()
	{
		if(shieldLoader == null)
		{
			shieldLoader = GameObject.Find("LoadCollectables").GetComponent<ShieldLoader>();
		}
	}
	
	public static void SetPositionOfArmorLoaders()
	{
		if(armorLoader == null)
		{
			armorLoader = GameObject.Find("LoadCollectables").GetComponent<ArmorLoader>();
		}
	}
	
	public static void SetPositionOfWeaponLoaders()
	{
		if(weaponLoader == null)
		{
			weaponLoader = GameObject.Find("LoadCollectables").GetComponent<WeaponLoader>();
		}
	}
	
	public static void SetPositionOfBowLoaders()
	{
		if(bowLoader == null)
		{
			bowLoader = GameObject.Find("LoadCollectables").GetComponent<BowLoader>();
		}
	}
	
	public static void SetPositionOfOtherLoaders()
	{
		if(otherLoader == null)
		{
			otherLoader = GameObject.Find("LoadCollectables").GetComponent<OtherLoader>();
		}
	}
	
	public static void SetPositionOfExtraLoaders()
	{
		if(extraCollectables == null)
		{
			extraCollectables = GameObject.Find("LoadCollectables").GetComponent<ExtraCollectables>();
		}
	}
}
