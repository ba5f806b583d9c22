/*
 * Holds shop prices for weapons, armors, shields, bows and bottles as static ints, and answers
 * whether an amount of money matches an item named by a category string and an item string. Both
 * checks walk the same two-level switch, first on the category ("Other", "Armor", "Shield", "Bow",
 * "Weapon") and then on the item name, and compare that item's price with the money. CanBuy
 * accepts money at or above the price, while CanBuyEqual accepts only an exact match. The weapon
 * components read their Price from the WEAPON_ fields in their SetUp, so changing a value here
 * changes both the shop check and the stored Price.
 */
using UnityEngine;


public class CollectableConsts {

	
	/// <summary>
	/// Weapon prices, read by both checks and by each weapon's SetUp. The fields are public and not
	/// readonly, so an assignment at run time changes every later check and every later SetUp.
	/// </summary>
	public static int WEAPON_SATARA = 8;
	public static int WEAPON_BROAD_SWORD =10;
	public static int WEAPON_KNIGHT_SWORD =12;
	public static int WEAPON_WOODCUTER_AX =10;
	public static int WEAPON_GLADIUS =13;

	public static int WEAPON_RUNEDIRON =28;
	public static int WEAPON_MACE =30;
	public static int WEAPON_BASTARD_SWORD =19;
	public static int WEAPON_HANDANDAHALF_SWORD =17;
	public static int WEAPON_NIGHTWIND =16;
	public static int WEAPON_RONDRACOMB =15;
	public static int WEAPON_TUZAKKNIFE = 16;
	
	public static int WEAPON_CONFEDERATE = 22;
	public static int WEAPON_ARCHER_SWORD = 35;
	public static int WEAPON_DUSANSILNI = 100;
	public static int WEAPON_DWARFMALLET = 22;
	public static int WEAPON_MALLET = 24;
	public static int WEAPON_WARHAMMER = 33;
	public static int WEAPON_SPECWARHAMMER = 53;
	public static int WEAPON_BARBARIAN_AX = 28;
	public static int WEAPON_GRUUFHAI = 29;
	public static int WEAPON_ORKNOSE = 27;
	public static int WEAPON_PAILOS =30;
	public static int WEAPON_SPECPAILOS =30;

	public static int WEAPON_ATERNALONGSWORD =35;
	public static int WEAPON_MORMACIL =28;
	public static int WEAPON_ORLUJSKICAR = 50;
	public static int WEAPON_GREATSWORD = 35;
	public static int WEAPON_ZMIJSKICAR = 65;
	public static int WEAPON_CLYMORE = 70;

	//Armors
	public static int ARMOR_AMAZONEARMOR = 20;
	/// <summary>
	/// Armor prices checked under the "Armor" category; each case string matches the field name in
	/// mixed case, for example "BronzeCuirass" reads ARMOR_BRONZECUIRASS, 50.
	/// </summary>
	public static int ARMOR_BRONZECUIRASS = 50;
	public static int ARMOR_CHAINMAILSHIRT = 40;
	public static int ARMOR_CHAINMANTLE = 30;
	public static int ARMOR_METALLEATHERWHITE = 30;
	public static int ARMOR_METALBLACK = 50;

	/// <summary>
	/// Shield prices checked under "Shield"; "ReinforcedWoodenShield" reads
	/// SHIELD_REINFORCEDWOODENSHIELD, 25.
	/// </summary>
	public static int SHIELD_BUCKLER = 10;
	public static int SHIELD_WOODENSHIELD = 15;
	public static int SHIELD_REINFORCEDWOODENSHIELD = 25;
	public static int SHIELD_GREATSHIELD = 30;
	public static int SHIELD_THORWALIANSHIELD = 22;
	
	//Bows
	public static int BOW_PELREREL = 10 ;
	/// <summary>
	/// Bow prices checked under "Bow". BOW_PELREREL is looked up by the name "BowOfPelrerel" and
	/// PESANT_BOW by "PesantBow", so a new bow needs a case string chosen to match what callers
	/// pass.
	/// </summary>
	public static int FOREST_BOW = 15 ;
	public static int SCREAMING_BOW = 25 ;
	public static int WOODEN_BOW = 30 ;
	public static int KNIGHT_BOW = 22 ;
	public static int ICE_BOW  = 30 ;
	public static int PESANT_BOW = 22 ;
	public static int GOLDEN_BOW = 22 ;

	/// <summary>
	/// Private bottle prices, assigned from SkillsConstants when CollectableConsts is first
	/// initialized; only CanBuy and CanBuyEqual read them, under the "Other" category.
	/// </summary>
	private static int HEALTH_BOTTLE_LARGE = SkillsConstants.HEALTH_BOTTLE_LARGE; 
	private static int HEALTH_BOTTLE_SMALL = SkillsConstants.HEALTH_BOTTLE_SMALL; 
	
	private static int MANA_BOTTLE_LARGE = SkillsConstants.MANA_BOTTLE_LARGE; 
	private static int MANA_BOTTLE_SMALL = SkillsConstants.MANA_BOTTLE_SMALL; 
	
	
	/// <summary>
	/// Returns true when the price found for type and name is at or below money, otherwise false.
	/// Strings are matched exactly and case-sensitively; an unknown category, an unknown item in a
	/// known category, or a null string matches no case and leaves result false. Example:
	/// ("Shield", "Buckler", 10) gives 10 &lt;= 10, true; with 9 it gives false.
	/// </summary>
	public static  bool CanBuy(string type, string name, int money){
		
		bool result = false;
		switch(type){
			// Bottle cases use the SkillsConstants copies, so their prices are not visible in this
			// class.
			case "Other": 
			switch(name){
				case "HealthBottleLarge":
				{
					if (HEALTH_BOTTLE_LARGE <= money){
					result = true;
					}	
				}
				break;
				
				case "HealthBottleSmall":
				{
					if (HEALTH_BOTTLE_SMALL <= money){
					
					result = true;
					}	
				}
				
				break;
				
				case "ManaBottleLarge":
				{
					if (MANA_BOTTLE_LARGE <= money){
					result = true;
					}	
				}
				break;
				
				case "ManaBottleSmall":
				{
					if (MANA_BOTTLE_SMALL <= money){
					result = true;
					}	
				}
					
				break;
			}
			break;
			
			case "Armor":
			switch(name){
				case "BronzeCuirass":
				{
					if (ARMOR_BRONZECUIRASS <= money){
					result = true;
					}	
				}
				break;
				
				case "ChainMailShirt":
				{
					if (ARMOR_CHAINMAILSHIRT <= money){
					
					result = true;
					}	
				}
				
				break;
				
				case "ChainMantle":
				{
					if (ARMOR_CHAINMANTLE <= money){
					result = true;
					}	
				}
				break;			
					
				case "MetalBlack":
				{
					if (ARMOR_METALBLACK <= money){
					result = true;
					}	
				}
				break;	
					
				case "MetalLeatherWhite":
				{
					if (ARMOR_METALLEATHERWHITE <= money){
					result = true;
					}	
				}
				break;
				
				case "AmazoneArmor":
				{
					if (ARMOR_AMAZONEARMOR <= money){
					result = true;
					}	
				}
				break;
			}
			break;			
			
			case "Shield":
			switch(name){
				case "Buckler":
				{
					if (SHIELD_BUCKLER <= money){
					result = true;
					}	
				}
				break;
				
				case "GreatShield":
				{
					if (SHIELD_GREATSHIELD <= money){
					result = true;
					}	
				}
				break;
				
				case "WoodenShield":
				{
					if (SHIELD_WOODENSHIELD <= money){
					result = true;
					}	
				}
				break;
				
				case "ReinforcedWoodenShield":
				{
					if (SHIELD_REINFORCEDWOODENSHIELD <= money){
					result = true;
					}	
				}
				break;			
					
				case "ThorwalianShield":
				{
					if (SHIELD_THORWALIANSHIELD <= money){
					result = true;
					}	
				}
				break;
			}
			break;
			
			
			case "Bow": 
			switch(name){
				case "BowOfPelrerel":
				{
					if (BOW_PELREREL <= money){
					result = true;
					}	
				}
				break;
				
				case "ForestBow":
				{
					if (FOREST_BOW <= money){
					result = true;
					}	
				}
				break;
				
				case "GoldenBow":
				{
					if (GOLDEN_BOW <= money){
					result = true;
					}	
				}
				break;
				
				case "IceBow":
				{
					if (ICE_BOW <= money){
					result = true;
					}	
				}
				break;			
					
				case "KnightBow":
				{
					if (KNIGHT_BOW <= money){
					result = true;
					}	
				}
				break;	
					
				case "PesantBow":
				{
					if (PESANT_BOW <= money){
					result = true;
					}	
				}
				break;	
					
				case "ScreamingBow":
				{
					if (SCREAMING_BOW <= money){
					result = true;
					}	
				}
				break;
					
				case "WoodenBow":
				{
					if (WOODEN_BOW <= money){
					result = true;
					}	
				}
				break;				
				
			}
			break;
			
			
			// Weapon case strings match the Name set in each weapon's SetUp, for example
			// "ArcherSword" checks WEAPON_ARCHER_SWORD, 35, so money 35 passes and 34 fails.
			case "Weapon": 			
			switch(name){
				case "AternaLongSword":
				{
					if (WEAPON_ATERNALONGSWORD <= money){
					result = true;
					}	
				}
				break;

				case "ArcherSword":
				{
					if (WEAPON_ARCHER_SWORD <= money){
					result = true;
					}	
				}
				break;
				
				case "BarbarianAx":
				{
					if (WEAPON_BARBARIAN_AX <= money){
					result = true;
					}	
				}
				break;

				case "BastardSword":
				{
					if (WEAPON_BASTARD_SWORD <= money){
					result = true;
					}	
				}
				break;
				
				case "BroadSword":
				{
					if (WEAPON_BROAD_SWORD <= money){
					result = true;
					}	
				}
				break;

				case "Clymore":
				{
					if (WEAPON_CLYMORE <= money){
					result = true;
					}	
				}
				break;
				
				case "Confederate":
				{
					if (WEAPON_CONFEDERATE <= money){
					result = true;
					}	
				}
				break;

				case "DusanSilni":
				{
					if (WEAPON_DUSANSILNI <= money){
					result = true;
					}	
				}
				break;
				
				// The key is "Dwarfmaller", the same string the Dwarfmaller weapon sets as Name,
				// while its price field is WEAPON_DWARFMALLET, 22.
				case "Dwarfmaller":
				{
					if (WEAPON_DWARFMALLET <= money){
					result = true;
					}	
				}
				break;
				
				case "Gladius":
				{
					if (WEAPON_GLADIUS <= money){
					result = true;
					}	
				}
				break;

				case "GreatSword":
				{
					if (WEAPON_GREATSWORD <= money){
					result = true;
					}	
				}
				break;

				case "Gruufhai":
				{
					if (WEAPON_GRUUFHAI <= money){
					result = true;
					}	
				}
				break;

				case "HandAndAHalfSword":
				{
					if (WEAPON_HANDANDAHALF_SWORD <= money){
					result = true;
					}	
				}
				break;

				case "KnightSword":
				{
					if (WEAPON_KNIGHT_SWORD <= money){
					result = true;
					}	
				}
				break;
				
				case "Mace":
				{
					if (WEAPON_MACE <= money){
					result = true;
					}	
				}
				break;

				case "Mallet":
				{
					if (WEAPON_MALLET <= money){
					result = true;
					}	
				}
				break;
				
				 
				case "Mormacil":
				{
					if (WEAPON_MORMACIL <= money){
					result = true;
					}	
				}
				break;
				
				case "Nightwind":
				{
					if (WEAPON_NIGHTWIND <= money){
					result = true;
					}	
				}
				break;

				case "OrlujskiCar":
				{
					if (WEAPON_ORLUJSKICAR <= money){
					result = true;
					}	
				}
				break;
				
				case "Orknose":
				{
					if (WEAPON_ORKNOSE <= money){
					result = true;
					}	
				}
				break;

				case "Pailos":
				{
					if (WEAPON_PAILOS <= money){
					result = true;
					}	
				}
				break;
				
				case "Rondracomb":
				{
					if (WEAPON_RONDRACOMB <= money){
					result = true;
					}	
				}
				break;
					
				case "RunedIron":
				{
					if (WEAPON_RUNEDIRON <= money){
					result = true;
					}	
				}
				break;
				
				// These Spec cases for BarbarianAx, Dwarfmaller, Gruufhai, Orknose and Pailos use
				// the base weapon's price, so "SpecGruufhai" with money 29 passes exactly as
				// "Gruufhai" does.
				case "SpecBarbarianAx":
				{
					if (WEAPON_BARBARIAN_AX <= money){
					result = true;
					}	
				}
				break;
				
				case "SpecDwarfmaller":
				{
					if (WEAPON_DWARFMALLET <= money){
					result = true;
					}	
				}
				break;
				
				case "SpecGruufhai":
				{
					if (WEAPON_GRUUFHAI <= money){
					result = true;
					}	
				}
				break;
				
				 
				// SpecMallet costs the Mallet price plus a literal 20: 24 + 20 = 44, so money 44
				// passes and 43 fails. This 20 and the addPrice of 20 in the SpecMallet component
				// are separate numbers; changing one leaves the other as it is.
				case "SpecMallet":
				{
					if (WEAPON_MALLET + 20 <= money){
					result = true;
					}	
				}
				break;
				
				case "SpecOrknose":
				{
					if (WEAPON_ORKNOSE <= money){
					result = true;
					}	
				}
				break;

				case "SpecPailos":
				{
					if (WEAPON_PAILOS <= money){
					result = true;
					}	
				}
				break;

				// SpecWarHammer likewise adds a literal 20 to the WarHammer price: 33 + 20 = 53.
				case "SpecWarHammer":
				{
					if (WEAPON_WARHAMMER + 20 <= money){
					result = true;
					}	
				}
				break;
				
				case "Satara":
				{
					if (WEAPON_SATARA <= money){
					result = true;
					}	
				}
				break;
				
				case "Tuzakknife":
				{
					if (WEAPON_TUZAKKNIFE <= money){
					result = true;
					}	
				}
				break;
				
				case "WarHammer":
				{
					if (WEAPON_WARHAMMER <= money){
					result = true;
					}	
				}
				break;
				
				case "WoodcutterAx":
				{
					if (WEAPON_WOODCUTER_AX <= money){
					result = true;
					}	
				}
				break;
				
				
				case "ZmijskiCar":
				{
					if (WEAPON_ZMIJSKICAR <= money){
					result = true;
					}	
				}
				break;

			}
			break;
			
		}
		// Only the one matching case can set result, and none sets it back, so anything unmatched
		// returns the initial false.
		return result;
	}//End can buy
	
	/// <summary>
	/// Same lookup as CanBuy, but true only when money equals the price, so more money than the
	/// price also gives false. Example: ("Armor", "ChainMantle", 30) is true, 31 is false. Each
	/// method keeps its own copy of the switch, so adding or renaming an item means editing both.
	/// </summary>
	public static bool CanBuyEqual(string type, string name, int money){
		
		bool result = false;
		switch(type){
			case "Other": 
			switch(name){
				case "HealthBottleLarge":
				{
					if (HEALTH_BOTTLE_LARGE == money){
					result = true;
					}	
				}
				break;
				
				case "HealthBottleSmall":
				{
					if (HEALTH_BOTTLE_SMALL == money){
					
					result = true;
					}	
				}
				
				break;
				
				case "ManaBottleLarge":
				{
					if (MANA_BOTTLE_LARGE == money){
					result = true;
					}	
				}
				break;
				
				case "ManaBottleSmall":
				{
					if (MANA_BOTTLE_SMALL == money){
					result = true;
					}	
				}
					
				break;
			}
			break;
			
			case "Armor":
			switch(name){
				case "BronzeCuirass":
				{
					if (ARMOR_BRONZECUIRASS == money){
					result = true;
					}	
				}
				break;
				
				case "ChainMailShirt":
				{
					if (ARMOR_CHAINMAILSHIRT == money){
					
					result = true;
					}	
				}
				
				break;
				
				case "ChainMantle":
				{
					if (ARMOR_CHAINMANTLE == money){
					result = true;
					}	
				}
				break;			
					
				case "MetalBlack":
				{
					if (ARMOR_METALBLACK == money){
					result = true;
					}	
				}
				break;	
					
				case "MetalLeatherWhite":
				{
					if (ARMOR_METALLEATHERWHITE == money){
					result = true;
					}	
				}
				break;
				
				case "AmazoneArmor":
				{
					if (ARMOR_AMAZONEARMOR == money){
					result = true;
					}	
				}
				break;
			}
			break;			
			
			case "Shield":
			switch(name){
				case "Buckler":
				{
					if (SHIELD_BUCKLER == money){
					result = true;
					}	
				}
				break;
				
				case "GreatShield":
				{
					if (SHIELD_GREATSHIELD == money){
					result = true;
					}	
				}
				break;
				
				case "WoodenShield":
				{
					if (SHIELD_WOODENSHIELD == money){
					result = true;
					}	
				}
				break;
				
				case "ReinforcedWoodenShield":
				{
					if (SHIELD_REINFORCEDWOODENSHIELD == money){
					result = true;
					}	
				}
				break;			
					
				case "ThorwalianShield":
				{
					if (SHIELD_THORWALIANSHIELD == money){
					result = true;
					}	
				}
				break;
			}
			break;
			
			
			case "Bow": 
			switch(name){
				case "BowOfPelrerel":
				{
					if (BOW_PELREREL == money){
					result = true;
					}	
				}
				break;
				
				case "ForestBow":
				{
					if (FOREST_BOW == money){
					result = true;
					}	
				}
				break;
				
				case "GoldenBow":
				{
					if (GOLDEN_BOW == money){
					result = true;
					}	
				}
				break;
				
				case "IceBow":
				{
					if (ICE_BOW == money){
					result = true;
					}	
				}
				break;			
					
				case "KnightBow":
				{
					if (KNIGHT_BOW == money){
					result = true;
					}	
				}
				break;	
					
				case "PesantBow":
				{
					if (PESANT_BOW == money){
					result = true;
					}	
				}
				break;	
					
				case "ScreamingBow":
				{
					if (SCREAMING_BOW == money){
					result = true;
					}	
				}
				break;
					
				case "WoodenBow":
				{
					if (WOODEN_BOW == money){
					result = true;
					}	
				}
				break;				
				
			}
			break;
			
			
			case "Weapon": 			
			switch(name){
				case "AternaLongSword":
				{
					if (WEAPON_ATERNALONGSWORD == money){
					result = true;
					}	
				}
				break;

				case "ArcherSword":
				{
					if (WEAPON_ARCHER_SWORD == money){
					result = true;
					}	
				}
				break;
				
				case "BarbarianAx":
				{
					if (WEAPON_BARBARIAN_AX == money){
					result = true;
					}	
				}
				break;

				case "BastardSword":
				{
					if (WEAPON_BASTARD_SWORD == money){
					result = true;
					}	
				}
				break;
				
				case "BroadSword":
				{
					if (WEAPON_BROAD_SWORD == money){
					result = true;
					}	
				}
				break;

				case "Clymore":
				{
					if (WEAPON_CLYMORE == money){
					result = true;
					}	
				}
				break;
				
				case "Confederate":
				{
					if (WEAPON_CONFEDERATE == money){
					result = true;
					}	
				}
				break;

				case "DusanSilni":
				{
					if (WEAPON_DUSANSILNI == money){
					result = true;
					}	
				}
				break;
				
				case "Dwarfmaller":
				{
					if (WEAPON_DWARFMALLET == money){
					result = true;
					}	
				}
				break;
				
				case "Gladius":
				{
					if (WEAPON_GLADIUS == money){
					result = true;
					}	
				}
				break;

				case "GreatSword":
				{
					if (WEAPON_GREATSWORD == money){
					result = true;
					}	
				}
				break;

				case "Gruufhai":
				{
					if (WEAPON_GRUUFHAI == money){
					result = true;
					}	
				}
				break;

				case "HandAndAHalfSword":
				{
					if (WEAPON_HANDANDAHALF_SWORD == money){
					result = true;
					}	
				}
				break;

				case "KnightSword":
				{
					if (WEAPON_KNIGHT_SWORD == money){
					result = true;
					}	
				}
				break;
				
				case "Mace":
				{
					if (WEAPON_MACE == money){
					result = true;
					}	
				}
				break;

				case "Mallet":
				{
					if (WEAPON_MALLET == money){
					result = true;
					}	
				}
				break;
				
				 
				case "Mormacil":
				{
					if (WEAPON_MORMACIL == money){
					result = true;
					}	
				}
				break;
				
				case "Nightwind":
				{
					if (WEAPON_NIGHTWIND == money){
					result = true;
					}	
				}
				break;

				case "OrlujskiCar":
				{
					if (WEAPON_ORLUJSKICAR == money){
					result = true;
					}	
				}
				break;
				
				case "Orknose":
				{
					if (WEAPON_ORKNOSE == money){
					result = true;
					}	
				}
				break;

				case "Pailos":
				{
					if (WEAPON_PAILOS == money){
					result = true;
					}	
				}
				break;
				
				case "Rondracomb":
				{
					if (WEAPON_RONDRACOMB == money){
					result = true;
					}	
				}
				break;
					
				case "RunedIron":
				{
					if (WEAPON_RUNEDIRON == money){
					result = true;
					}	
				}
				break;
				
				// Spec variants here again need exactly their base price, for example "SpecPailos"
				// needs exactly 30.
				case "SpecBarbarianAx":
				{
					if (WEAPON_BARBARIAN_AX == money){
					result = true;
					}	
				}
				break;
				
				case "SpecDwarfmaller":
				{
					if (WEAPON_DWARFMALLET == money){
					result = true;
					}	
				}
				break;
				
				case "SpecGruufhai":
				{
					if (WEAPON_GRUUFHAI == money){
					result = true;
					}	
				}
				break;
				
				 
				// Exact total needed is 24 + 20 = 44.
				case "SpecMallet":
				{
					if (WEAPON_MALLET + 20 == money){
					result = true;
					}	
				}
				break;
				
				case "SpecOrknose":
				{
					if (WEAPON_ORKNOSE == money){
					result = true;
					}	
				}
				break;

				case "SpecPailos":
				{
					if (WEAPON_PAILOS == money){
					result = true;
					}	
				}
				break;

				// Exact total needed is 33 + 20 = 53.
				case "SpecWarHammer":
				{
					if (WEAPON_WARHAMMER + 20 == money){
					result = true;
					}	
				}
				break;
				
				case "Satara":
				{
					if (WEAPON_SATARA == money){
					result = true;
					}	
				}
				break;
				
				case "Tuzakknife":
				{
					if (WEAPON_TUZAKKNIFE == money){
					result = true;
					}	
				}
				break;
				
				case "WarHammer":
				{
					if (WEAPON_WARHAMMER == money){
					result = true;
					}	
				}
				break;
				
				case "WoodcutterAx":
				{
					if (WEAPON_WOODCUTER_AX == money){
					result = true;
					}	
				}
				break;
				
				
				case "ZmijskiCar":
				{
					if (WEAPON_ZMIJSKICAR == money){
					result = true;
					}	
				}
				break;

			}
			break;
			
		}
		// Null or unmatched strings reach here with result still false.
		return result;
	}//End can buy
	
}//End class
