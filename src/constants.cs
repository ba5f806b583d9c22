/*
 * Game-wide settings: the edition flags that VersionSelection sets, difficulty and fog level,
 * save file names, prices and rewards, enemy burst points, fixed texts, and the names and
 * addresses of the outside services.
 */
using System;

public class constants
{
	//////////////Edition (all false = the free Google Play edition)
	public static bool PAID = false;
	public static bool ADMOB = false;
	public static bool ITUNES = false;
	public static bool UGURY = false;
	public static bool SAMSUNG = false;
	public static bool FORTUMO = false;
	// shows the fun page link on the share page
	public static bool FBLIKE = false;

	//////////////Game settings
	// 0 easy, 1 medium, 2 hard
	public static int LEVEL_HARDNESS = 0;
	// 0 standard, 1 large, 2 extra large field of view
	public static int FOG_WAR_LEVEL = 0;
	public const int FOG_WAR_LEVEL_1_PRICE = 30;
	public const int FOG_WAR_LEVEL_2_PRICE = 60;
	// seconds the special attack button rests after use
	public const float COMBO_DISABLED_TIME = 5.0f;

	//////////////Saves (file = name + slot + extension)
	public const int SAVE_SLOTS_NUM = 10;
	// autosave for Continue, death and quick saves; the save page offers slots 0-7
	public const int HERO_SAVE_SLOT = 8;
	public const string GAME_SAVE = "gameSave";
	public const string COLLECTABLES_SAVE = "collectSave";
	public const string SAVEGAME_EXT = ".sav";

	//////////////Rewards
	// coins for coming back after a day
	public const int DAILY_PLAYER_PRIZE = 10;
	public const int PELREREL_FUN_PAGE_LIKE_REWARD_COINS = 20;
	public const int PELREREL_FUN_PAGE_LIKE_REWARD_GEMS = 4;

	//////////////Arrow hits before an enemy runs at the hero (an element arrow counts 15)
	public const int ORC_BURST = 2;
	public const int SHAMAN_BURST = 1;
	public const int ORCBOWMAN_BURST = 2;
	public const int ORCGENERAL_BURST = 1;
	public const int OGRE_BURST = 3;
	public const int WOLF_BURST = 1;
	public const int WOLFWHITE_BURST = 1;
	public const int PANTHER_BURST = 1;
	public const int TIGER_BURST = 1;
	public const int PIG_BURST = 3;
	public const int SKELETON_BURST = 2;
	public const int SKELETONGENERAL_BURST = 1;
	public const int SkELETON_GHOST_BURST = 3;
	public const int SPIDERBLACK_BURST = 2;
	public const int SPIDERRED_BURST = 2;
	public const int SPIDERBLUE_BURST = 2;
	public const int SPIDERBLACKBOSS_BURST = 1;
	public const int UNDEADWRATH_BURST = 2;
	public const int UNDEADCHAMPIONWRATH_BURST = 1;
	public const int LOH_NES_BURST = 1;

	//////////////Texts
	public const string CLICK_SOUND = "Audio/Buttons sound/Button 1";
	public const string NEW_LN = "\n";
	public const string SPACE = " ";
	public const string nf_plus = "+";
	// shown after "1 gem": one gem buys five coins
	public const string lbl_conversion_rate = "= 5";
	public const string CREDITS = "Game design" + NEW_LN + "Programming" + NEW_LN + "Art and animation"
		+ NEW_LN + "Music and sound" + NEW_LN + NEW_LN + "Made by the development team" + NEW_LN + NEW_LN
		+ "Thank you for playing!";

	//////////////Facebook (placeholders)
	public const string PELREREL_FUN_PAGE = "http://localhost/";
	public const string PELREREL_FUN_PAGE_ID = "0";

	//////////////Game portal (top scores); GAME_PORTAL_URL moves it
	public static readonly string GAMEPORTAL_URL = PortalUrl();
	// the game's id on the portal
	public const string GAMEPORTAL_PELREREL = "7";
	public static readonly string SEND_SCORE_TO_GAMEPORTAL = GAMEPORTAL_URL + "Service/UserService/SendScore?data=";
	public static readonly string GET_TOP_SCORES_FROM_GAMEPORTAL = GAMEPORTAL_URL + "Service/UserService/GetTop5Scores/" + GAMEPORTAL_PELREREL;

	//////////////Fortumo (placeholders)
	public const string SERVICE_ID_GEMS = "service-id-gems";
	public const string SERVICE_ID_GIRL = "service-id-girl";
	public const string SERVICE_ID_DWARF = "service-id-dwarf";
	public const string SECRET_GEMS = "secret-gems";
	public const string SECRET_GIRL = "secret-girl";
	public const string SECRET_DWARF = "secret-dwarf";
	public const string SERVICE_PRODUCT_NAME_GEMS = "GEMS";
	public const string SERVICE_PRODUCT_NAME_GIRL = "GIRL";
	public const string SERVICE_PRODUCT_NAME_DWARF = "DWARF";

	//////////////Premium SMS: offers (placeholders), purchases kept by the game portal
	public const string SMS_20_URI = "http://localhost/sms/offer?product=20g";
	public const string SMS_44_URI = "http://localhost/sms/offer?product=44g";
	public const string SMS_96_URI = "http://localhost/sms/offer?product=96g";
	public const string SMS_GIRL_URI = "http://localhost/sms/offer?product=girl";
	public const string SMS_DWARF_URI = "http://localhost/sms/offer?product=dwarf";
	public static readonly string SMS_PAID_PRODUCTS_URI = GAMEPORTAL_URL + "Service/SmsService/PaidProducts?udid=";
	public static readonly string SMS_PAID_OUT_URI = GAMEPORTAL_URL + "Service/SmsService/PaidOut?udid=";

	// the spell a hero learns on each level of the paid edition (index = level - 1)
	private static readonly int[] LEVEL_SKILLS = { 2, 5, 1, 10, 3, 4, 6, 8, 9, 7 };

	private static string PortalUrl()
	{
		string url = Environment.GetEnvironmentVariable("GAME_PORTAL_URL");
		if (string.IsNullOrEmpty(url))
			url = "http://127.0.0.1:8787/";
		return url.EndsWith("/") ? url : url + "/";
	}

	/// <summary>
	/// Tooltip of an inventory icon ("Gems", "Gold Coins item", "one handed" ...), in the player's language.
	/// </summary>
	public static string ValuesDescriptions(string key)
	{
		return LanguageManager.Instance.GetTextValue("lbl_desc_" + key.Replace(" ", "_").ToLower());
	}

	/// <summary>
	/// What the spell with this id (1-10) does, in the player's language.
	/// </summary>
	public static string SkilsDescriptions(int magicId)
	{
		return LanguageManager.Instance.GetTextValue("lbl_magic_desc_" + magicId);
	}

	/// <summary>
	/// Paid edition: there is no gem shop, so every level hands the hero its kit: the starting
	/// gear, bottles, and the spells learned up to this level. It only tops up what the hero
	/// lacks, so calling it again (new game, continue, next level) gives nothing twice.
	/// </summary>
	public static void SetInventoryForLevel(int level, InventoryPositionController iPc, Skills skills)
	{
		if (iPc == null || level < 1)
			return;

		GiveItem(iPc, "Tuzakknife", "Weapon", 1);
		GiveItem(iPc, "WoodcutterAx", "Weapon", 1);
		GiveItem(iPc, "Buckler", "Shield", 1);
		GiveItem(iPc, "BronzeCuirass", "Armor", 1);
		GiveItem(iPc, "ForestBow", "Bow", 1);
		GiveItem(iPc, "HealthBottleSmall", "Other", 2);
		GiveItem(iPc, "ManaBottleSmall", "Other", 2);
		if (level >= 5)
		{
			GiveItem(iPc, "HealthBottleLarge", "Other", 1);
			GiveItem(iPc, "ManaBottleLarge", "Other", 1);
		}

		if (skills == null)
			return;
		for (int i = 0; i < level && i < LEVEL_SKILLS.Length; i++)
		{
			Magic magic = skills.GetSkill(LEVEL_SKILLS[i]);
			if (magic != null && !magic.unLocked)
				skills.UnlockSkill(LEVEL_SKILLS[i]);
		}
	}

	// Adds the item until the hero holds count of it, in the backpack or worn
	private static void GiveItem(InventoryPositionController iPc, string item, string type, int count)
	{
		int held = 0;
		foreach (CurentCollected c in iPc.GetObjectsFromArray())
		{
			if (c.nameOfItem == item)
				held++;
		}
		string[][] worn = { iPc.GetWeaponOnHero(), iPc.GetShieldOnHero(), iPc.GetArmorOnHero(), iPc.GetBowOnHero() };
		foreach (string[] w in worn)
		{
			if (w[0] != null && w[0].Replace("(Clone)", "") == item)
				held++;
		}
		for (; held < count; held++)
			iPc.AddToInventoryOnStart(item, item, type);
	}
}
