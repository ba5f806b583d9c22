/*
 * Holds a character's base attributes and derives combat values from them when Load calls each
 * setter in turn; the getters return the stored results. Max vitality and astral points are only
 * raised here. For the object named Hero, base armor comes from the armor and shield loaders in
 * PlaseOfCollControlers.
 */
using UnityEngine;
using System;

public class Stats : MonoBehaviour {
	
	public int Strength;
	public int Dexterity;
	public int Vitality;
	public int AstralEnergy;
	public int BaseWeaponAttack;
	public int BaseArmorRating;

	public int Attack;
	public double ChanceToHit;
	public int VitalityPoints;
	public int AstralPoints;
	public int ArmorRating;
	public int MaxVitalityPoints;
	public int MaxAstralPoints;

	public void Load () {
		SetAttack();
		SetChanceToHit();
		SetVitalityPoints();
		SetAstralPoints();
		SetArmorRating();
	}
	public void SetAttack()
	{
		Attack = Strength + BaseWeaponAttack;
	}
	public void SetChanceToHit()
	{
		// Each dexterity point adds 2.5, so Dexterity 8 gives 50 + 20 = 70.
		ChanceToHit = 50 + Dexterity * 2.5;
	}
	public void SetVitalityPoints()
	{
		// Vitality 5 gives 40 + 40 = 80; the maximum is raised to match but never lowered here.
		VitalityPoints = 40 + Vitality * 8;
		if(MaxVitalityPoints <= VitalityPoints)
		   MaxVitalityPoints = VitalityPoints;
	}
	public void SetAstralPoints()
	{
		AstralPoints = 40 + AstralEnergy * 8;
		if(MaxAstralPoints <= AstralPoints)
		   MaxAstralPoints = AstralPoints;
	}
	
	public void SetArmorRating()
	{
		if(transform.name == "Hero")
		{
		// Loader positions are set before each rating is read.
		PlaseOfCollControlers.SetPositionOfArmorLoaders();
		int BaseARA = PlaseOfCollControlers.armorLoader.ArmorRating;
		PlaseOfCollControlers.SetPositionOfShieldLoaders();
		int BaseARS = PlaseOfCollControlers.shieldLoader.ShieldArmorRating;
		BaseArmorRating = BaseARA+BaseARS;
		}
		ArmorRating = Strength + BaseArmorRating;
	}
	
	 int NumberForChanceToHit()
    {
       return UnityEngine.Random.Range(1,100);
    }
	
	public int GetStrength()
	{
		return Strength;
	}
	public int GetDexterity()
	{
		return Dexterity;
	}
	public int GetVitality()
	{
		return Vitality;
	}
	public int GetAstralEnergy()
	{
		return AstralEnergy;
	}
	public int GetAttack()
	{
		return Attack;
	}
	public int GetArmorRating()
	{
		return ArmorRating;
	}
	public double GetChanceToHit()
	{
		return ChanceToHit;
	}
	public int GetVitalityPoints()
	{
		return VitalityPoints;
	}
	public int GetAstralPoints()
	{
		return AstralPoints;
	}
}
