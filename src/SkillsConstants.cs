/*
 * Holds the game's per-skill numbers as static fields and two helpers that check whether an amount
 * of money covers a skill's price. CanBuy and CanBuyEqual compare against the first block, keyed
 * by the skill id given as a decimal string, and NameOfMagicById maps the same ids 1 to 10 to
 * those field names. The fields are static but not const, so any code can change them at runtime.
 */
using UnityEngine;

public class SkillsConstants : MonoBehaviour {

	/// <summary>
	/// Amounts compared with money by CanBuy and CanBuyEqual.
	/// </summary>
	public static int FROSTBOLT = 25;
	public static int DEVINETOUCH = 10;
	public static int IRDIONBLESSING = 20;
	public static int IRDIONHAMMER = 20;
	public static int STORM = 30;
	public static int THUNDERBOLT = 35;
	public static int YARSPATH = 30;
	public static int YARSWILL = 20;
	public static int YARSWRATH = 10;
	public static int PARALYSIS_STIFF_AS_STONE = 20;

	/// <summary>
	/// Per-skill costs, kept separate from the amounts above.
	/// </summary>
	public static int FROSTBOLT_MANA_COST = 35; 
	public static int DEVINETOUCH_MANA_COST = 30; 
	public static int IRDIONBLESSING_MANA_COST = 5; 
	public static int IRDIONHAMMER_MANA_COST = 60; 
	public static int STORM_MANA_COST = 55; 
	public static int THUNDERBOLT_MANA_COST = 25; 
	public static int YARSPATH_VITALITY_COST = 45; 
	public static int YARSWILL_MANA_COST = 20; 
	public static int YARSWRATH_MANA_COST = 10; 
	public static int PARALYSIS_STIFF_AS_STONE_MANA_COST = 50;

	/// <summary>
	/// Bottle amounts, followed by sale prices and quantities for the same four bottles.
	/// </summary>
	public static int HEALTH_BOTTLE_LARGE = 3;
	public static int HEALTH_BOTTLE_SMALL = 2;
	public static int MANA_BOTTLE_LARGE = 5;
	public static int MANA_BOTTLE_SMALL = 3;
	//Prices for Special Sails
	public static int HEALTH_BOTTLE_LARGE_PAID = 2;
	public static int HEALTH_BOTTLE_SMALL_PAID = 1;
	public static int MANA_BOTTLE_LARGE_PAID = 3;
	public static int MANA_BOTTLE_SMALL_PAID = 2;
	//Quantities for Special Sails
	public static int HEALTH_BOTTLE_LARGE_QUANTITY = 70;
	public static int HEALTH_BOTTLE_SMALL_QUANTITY = 30;
	public static int MANA_BOTTLE_LARGE_QUANTITY = 70;
	public static int MANA_BOTTLE_SMALL_QUANTITY = 30;

	/// <summary>
	/// Returns the field-name text for ids 1 to 10, in the numbering CanBuy uses; any other id,
	/// such as 0 or 11, yields an empty string.
	/// </summary>
	public static string NameOfMagicById(int nameID){
		string name = string.Empty;
		switch (nameID){
		case 2:
			name = "DEVINETOUCH";
			break;
		case 3:
			name = "FROSTBOLT";
			break;
		case 1:
			name = "IRDIONBLESSING";
			break;
		case 6:
			name = "PARALYSIS_STIFF_AS_STONE";
			break;
		case 4:
			name = "IRDIONHAMMER";
			break;
		case 8:
			name = "STORM";
			break;
		case 9:
			name = "THUNDERBOLT";
			break;
		case 7:
			name = "YARSPATH";
			break;
		case 10:
			name = "YARSWILL";
			break;
		case 5:
			name = "YARSWRATH";
			break;
		}
		return name;
	}

	/// <summary>
	/// Only type "Magic" is handled, and any other type or unknown name returns false. The price
	/// must not exceed money: name "3" with money 25 checks FROSTBOLT 25 &lt;= 25 and returns true,
	/// while 24 returns false.
	/// </summary>
	public static bool CanBuy(string type, string name, int money){
		bool canBuy = false;
		switch (type){
		case "Magic":
			switch (name){
			case "2":
				if (DEVINETOUCH <= money){
					canBuy = true;
				}
				break;
			case "3":
				if (FROSTBOLT <= money){
					canBuy = true;
				}
				break;
			case "1":
				if (IRDIONBLESSING <= money){
					canBuy = true;
				}
				break;
			case "6":
				if (PARALYSIS_STIFF_AS_STONE <= money){
					canBuy = true;
				}
				break;
			case "4":
				if (IRDIONHAMMER <= money){
					canBuy = true;
				}
				break;
			case "8":
				if (STORM <= money){
					canBuy = true;
				}
				break;
			case "9":
				if (THUNDERBOLT <= money){
					canBuy = true;
				}
				break;
			case "7":
				if (YARSPATH <= money){
					canBuy = true;
				}
				break;
			case "10":
				if (YARSWILL <= money){
					canBuy = true;
				}
				break;
			case "5":
				if (YARSWRATH <= money){
					canBuy = true;
				}
				break;
			}
			break;
		}
		return canBuy;
	}

	/// <summary>
	/// Same lookup as CanBuy but true only on an exact match: name "3" with money 30 returns false,
	/// because FROSTBOLT is 25.
	/// </summary>
	public static bool CanBuyEqual(string type, string name, int money){
		bool canBuy = false;
		switch (type){
		case "Magic":
			switch (name){
			case "2":
				if (DEVINETOUCH == money){
					canBuy = true;
				}
				break;
			case "3":
				if (FROSTBOLT == money){
					canBuy = true;
				}
				break;
			case "1":
				if (IRDIONBLESSING == money){
					canBuy = true;
				}
				break;
			case "6":
				if (PARALYSIS_STIFF_AS_STONE == money){
					canBuy = true;
				}
				break;
			case "4":
				if (IRDIONHAMMER == money){
					canBuy = true;
				}
				break;
			case "8":
				if (STORM == money){
					canBuy = true;
				}
				break;
			case "9":
				if (THUNDERBOLT == money){
					canBuy = true;
				}
				break;
			case "7":
				if (YARSPATH == money){
					canBuy = true;
				}
				break;
			case "10":
				if (YARSWILL == money){
					canBuy = true;
				}
				break;
			case "5":
				if (YARSWRATH == money){
					canBuy = true;
				}
				break;
			}
			break;
		}
		return canBuy;
	}
}
