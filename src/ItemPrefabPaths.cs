/*
 * Holds a flat table of slash-separated relative asset paths with no file extensions, grouped into
 * weapons, armors, level maps, splash images, level data, sounds and arrow impact effects. A
 * caller reads a field and passes the string to whatever loads the asset. Each string must
 * therefore match the asset's folder and file name exactly, including spaces, capitals and
 * characters such as '#'. The level-indexed groups run from a tutorial entry plus entries 1 to 10,
 * and several sound fields hold identical paths, so they load the same clip.
 */
using UnityEngine;

/// <summary>
/// Every member is a public static string that is not readonly, so any code can reassign one at
/// runtime and every later reader then gets the new path. There is no lookup method, so choosing an
/// entry by level number or item name is left to the caller.
/// </summary>
public static class ItemPrefabPaths
{
    // WEAPONS
    public static string EMPTYWEAPON = "Combat/Weapon/EmptyWeapon";
    /// <summary>
    /// Weapon entries all live under Combat/Weapon, and the last segment is the asset name; the
    /// field name is only the C# handle and need not match the asset's spelling.
    /// </summary>
    public static string ARCHERSWORD = "Combat/Weapon/ArcherSword";
    public static string ATERNALONGSWORD = "Combat/Weapon/AternaLongSword";
    public static string BARBARIANAX =  "Combat/Weapon/BarbarianAx";
    public static string BASTARDSWORD = "Combat/Weapon/BastardSword";
    public static string BROADSWORD = "Combat/Weapon/BroadSword";
    public static string CLYMORE = "Combat/Weapon/Clymore";
    public static string CONFEDERATE = "Combat/Weapon/Confederate";
    public static string DUSANSILNI = "Combat/Weapon/DusanSilni";
    public static string DWARFMALLER = "Combat/Weapon/Dwarfmaller";
    public static string GLADIUS = "Combat/Weapon/Gladius";
    public static string GREATSWORD = "Combat/Weapon/GreatSword";
    /// <summary>
    /// The asset segment here is spelled Gruufhai, which differs from the field name; only the
    /// string decides what is loaded.
    /// </summary>
    public static string GRUUUFHAI = "Combat/Weapon/Gruufhai";
    public static string HANDANDAHALFSWORD = "Combat/Weapon/HandAndAHalfSword";
    public static string KNIGHTSWORD = "Combat/Weapon/KnightSword";
    public static string MACE = "Combat/Weapon/Mace";
    public static string MALLET = "Combat/Weapon/Mallet";
    public static string MORMACIL = "Combat/Weapon/Mormacil";
    public static string NIGHTWIND = "Combat/Weapon/Nightwind";
    public static string ORKNOSE = "Combat/Weapon/Orknose";
    public static string ORLUJSKICAR = "Combat/Weapon/OrlujskiCar";
    public static string PAILOS = "Combat/Weapon/Pailos";
    public static string RONDRACOMB = "Combat/Weapon/Rondracomb";
    public static string RUNEDIRON = "Combat/Weapon/RunedIron";
    public static string SATARA = "Combat/Weapon/Satara";
    public static string TUZAKKNIFE = "Combat/Weapon/Tuzakknife";
    public static string WARHAMMER = "Combat/Weapon/WarHammer";
    public static string WOODCUTTERAX = "Combat/Weapon/WoodcutterAx";
    public static string ZMIJSKICAR = "Combat/Weapon/ZmijskiCar";

    // ARMORS
    public static string METALBLACK = "Combat/Armors/ArmorColl/MetalBlack";
    /// <summary>
    /// All armor entries share the Combat/Armors/ArmorColl folder, so moving that folder means
    /// editing each of these strings.
    /// </summary>
    public static string METALLEATHERWHITE = "Combat/Armors/ArmorColl/MetalLeatherWhite";
    public static string PLATEARMOR = "Combat/Armors/ArmorColl/PlateArmor";
    public static string CHAINARMOR = "Combat/Armors/ArmorColl/ChainArmor";
    public static string LEATHERARMOR = "Combat/Armors/ArmorColl/LeatherArmor";

    // MAP
    public static string MAPTUTORIAL = "GUI/mapImages/nove mape/tutorMap";
    /// <summary>
    /// Map paths have a space in the folder name and a '#' before the level number; for example,
    /// MAP3 resolves to the file Map_level#3 in that folder, while the tutorial map uses a
    /// different naming pattern in the same folder.
    /// </summary>
    public static string MAP1 = "GUI/mapImages/nove mape/Map_level#1";
    public static string MAP2 = "GUI/mapImages/nove mape/Map_level#2";
    public static string MAP3 = "GUI/mapImages/nove mape/Map_level#3";
    public static string MAP4 = "GUI/mapImages/nove mape/Map_level#4";
    public static string MAP5 = "GUI/mapImages/nove mape/Map_level#5";
    public static string MAP6 = "GUI/mapImages/nove mape/Map_level#6";
    public static string MAP7 = "GUI/mapImages/nove mape/Map_level#7";
    public static string MAP8 = "GUI/mapImages/nove mape/Map_level#8";
    public static string MAP9 = "GUI/mapImages/nove mape/Map_level#9";
    public static string MAP10 = "GUI/mapImages/nove mape/Map_level#10";

    // SPLASH
    public static string SPLASHTUTORIAL = "GUI/SplashScreen/1024-512--nivo-00";
    /// <summary>
    /// Splash names follow the pattern 'Level N' with a space, so SPLASH7 is GUI/SplashScreen/Level
    /// 7; the tutorial splash uses a different file name in the same folder.
    /// </summary>
    public static string SPLASH1 = "GUI/SplashScreen/Level 1";
    public static string SPLASH2 = "GUI/SplashScreen/Level 2";
    public static string SPLASH3 = "GUI/SplashScreen/Level 3";
    public static string SPLASH4 = "GUI/SplashScreen/Level 4";
    public static string SPLASH5 = "GUI/SplashScreen/Level 5";
    public static string SPLASH6 = "GUI/SplashScreen/Level 6";
    public static string SPLASH7 = "GUI/SplashScreen/Level 7";
    public static string SPLASH8 = "GUI/SplashScreen/Level 8";
    public static string SPLASH9 = "GUI/SplashScreen/Level 9";
    public static string SPLASH10 = "GUI/SplashScreen/Level 10";

    /// <summary>
    /// The _PAID set mirrors SPLASH1 to SPLASH10 one folder deeper under Paid with the same file
    /// names. There is no paid tutorial entry, so code choosing between the two sets has to handle
    /// the tutorial separately.
    /// </summary>
    public static string SPLASH1_PAID = "GUI/SplashScreen/Paid/Level 1";
    public static string SPLASH2_PAID = "GUI/SplashScreen/Paid/Level 2";
    public static string SPLASH3_PAID = "GUI/SplashScreen/Paid/Level 3";
    public static string SPLASH4_PAID = "GUI/SplashScreen/Paid/Level 4";
    public static string SPLASH5_PAID = "GUI/SplashScreen/Paid/Level 5";
    public static string SPLASH6_PAID = "GUI/SplashScreen/Paid/Level 6";
    public static string SPLASH7_PAID = "GUI/SplashScreen/Paid/Level 7";
    public static string SPLASH8_PAID = "GUI/SplashScreen/Paid/Level 8";
    public static string SPLASH9_PAID = "GUI/SplashScreen/Paid/Level 9";
    public static string SPLASH10_PAID = "GUI/SplashScreen/Paid/Level 10"; 

    // DATA
    public static string LEVEL_DATA_0 = "NPCQuest/LevelTutor";
    /// <summary>
    /// Level data index N maps to NPCQuest/LevelN, while index 0 is the tutorial file LevelTutor
    /// rather than Level0.
    /// </summary>
    public static string LEVEL_DATA_1 = "NPCQuest/Level1";
    public static string LEVEL_DATA_2 = "NPCQuest/Level2";
    public static string LEVEL_DATA_3 = "NPCQuest/Level3";
    public static string LEVEL_DATA_4 = "NPCQuest/Level4";
    public static string LEVEL_DATA_5 = "NPCQuest/Level5";
    public static string LEVEL_DATA_6 = "NPCQuest/Level6";
    public static string LEVEL_DATA_7 = "NPCQuest/Level7";
    public static string LEVEL_DATA_8 = "NPCQuest/Level8";
    public static string LEVEL_DATA_9 = "NPCQuest/Level9";
    public static string LEVEL_DATA_10 = "NPCQuest/Level10";
    
    // AUDIO

    // Skill sounds
    public static string DEVINE_TOUCH = "Audio/SkillsSounds/DevineTouch";
    public static string FROST_BOLT = "Audio/SkillsSounds/FrostBolt";
    public static string IRDION_BLESSING = "Audio/SkillsSounds/IrdionBlesing";
    /// <summary>
    /// The '(1)' is part of the file name and must stay in the path.
    /// </summary>
    public static string IRDION_HAMMER = "Audio/SkillsSounds/IrdionHammer(1)";
    /// <summary>
    /// This path is the same as IRDION_BLESSING's, so both fields load one clip.
    /// </summary>
    public static string PARALYSIS_STONE = "Audio/SkillsSounds/IrdionBlesing";
    /// <summary>
    /// STORM and THUNDERBOLT resolve to the same Thunderbolt clip.
    /// </summary>
    public static string STORM = "Audio/SkillsSounds/Thunderbolt";
    public static string THUNDERBOLT = "Audio/SkillsSounds/Thunderbolt";
    public static string YARS_PATH = "Audio/SkillsSounds/YarsPath";
    public static string YARS_WILL = "Audio/SkillsSounds/YarsWill";
    public static string YARS_WILL_VRTLOG = "Audio/SkillsSounds/YarsWill-Vrtlog";
    public static string YARS_WRATH = "Audio/SkillsSounds/YarsWrath";

    // Background musics
    public static string BACKGROUND_AUDIO_1 = "Audio/Background music/Background Music 1-wav";
    /// <summary>
    /// These file names end in the text '-wav', which is part of the name and not an extension.
    /// </summary>
    public static string BACKGROUND_AUDIO_2 = "Audio/Background music/Background Music 2-wav";
    public static string BACKGROUND_AUDIO_3 = "Audio/Background music/Background Music 3-wav";
    public static string BACKGROUND_AUDIO_4 = "Audio/Background music/Background Music 4-wav";
    public static string BACKGROUND_AUDIO_5 = "Audio/Background music/Background Music 5-wav";
    public static string BACKGROUND_AUDIO_6 = "Audio/Background music/Background Music 6-wav";
    /// <summary>
    /// Entries 7 to 10 all resolve to Background Music 1-wav, the same path as BACKGROUND_AUDIO_1,
    /// so these four fields load the same track as field 1.
    /// </summary>
    public static string BACKGROUND_AUDIO_7 = "Audio/Background music/Background Music 1-wav";
    public static string BACKGROUND_AUDIO_8 = "Audio/Background music/Background Music 1-wav";
    public static string BACKGROUND_AUDIO_9 = "Audio/Background music/Background Music 1-wav";
    public static string BACKGROUND_AUDIO_10 = "Audio/Background music/Background Music 1-wav";
    /// <summary>
    /// BATTLE_SCENE sits in its own folder, apart from the numbered background tracks.
    /// </summary>
    public static string BATTLE_SCENE = "Audio/BattleSceneMusic/BattleScene";
    
    // Enemies
    public static string WOLF_WAILING = "Audio/Enemies/Wolf 1";
    /// <summary>
    /// The wolf variants differ only by clip: the white wolf uses Wolf attack 2 and Wolf Dying, and
    /// the other wolf uses Wolf attack 1 and Wolf Dying NEW.
    /// </summary>
    public static string WOLF_ATTACK = "Audio/Enemies/Wolf attack 1";
    public static string WOLF_DYING = "Audio/Enemies/Wolf Dying NEW";
    public static string WOLF_WHITE_ATTACK = "Audio/Enemies/Wolf attack 2";
    public static string WOLF_WHITE_DYING = "Audio/Enemies/Wolf Dying";
    /// <summary>
    /// SKELETOR_ATTACK1 and SKELETOR_ATTACK2 reuse the weapon clips Axe2 and Axe1, the same files
    /// as AXE2 and AXE1 below, so renaming those weapon files changes both groups.
    /// </summary>
    public static string SKELETOR_ATTACK1 = "Audio/Weapons/Axe2";
    public static string SKELETOR_ATTACK2 = "Audio/Weapons/Axe1";
    public static string SKELETOR_DYING = "Audio/Enemies/SkeletorDying";
    public static string SKELETOR_NPC = "Audio/Enemies/Skelletons";
    /// <summary>
    /// OGR_ATTACK1 and ORK_ATTACK1 likewise point at the same files as MACE1 and MACE2.
    /// </summary>
    public static string OGR_ATTACK1 = "Audio/Weapons/Mace 1";
    public static string ORK_ATTACK1 = "Audio/Weapons/Mace 2";
    public static string OGR_ORK_ATTACK2 = "Audio/Enemies/Orck attack";
    public static string OGR_ORK_DYING = "Audio/Enemies/Orck dying 2";
    public static string SHAMAN_DYING = "Audio/Enemies/Orck dying 1";
    /// <summary>
    /// The two shaman effect sounds sit directly under Audio rather than in a subfolder.
    /// </summary>
    public static string SHAMAN_STAFF = "Audio/FlamethrowerBurst";
    public static string SHAMAN_MAGIC = "Audio/ExplosionDeepFlare";
    public static string SPIDER_RUN1 = "Audio/Enemies/Spider 1";
    public static string SPIDER_RUN2 = "Audio/Enemies/Spider 2";
    public static string SPIDER_ATTACK = "Audio/Enemies/Spider attack";
    public static string SPIDER_DYING = "Audio/Enemies/Spider Dying";
    // Hits
    public static string METAL_GATE = "Audio/aMetalGate";
    /// <summary>
    /// Hit sounds are split between the Audio root and Audio/Weapons, and names such as
    /// SwordCutThrougFlesh must keep their exact spelling to match the files.
    /// </summary>
    public static string ARROW_HIT = "Audio/ArrowHit";
    public static string SWORD_BODY_HIT = "Audio/Weapons/Sword body hit";
    public static string SWORD_SWING = "Audio/Weapons/Sword swing";
    public static string HERO_HIT = "Audio/Weapons/Hero hit";
    public static string SWORD_IMPACT = "Audio/SwordImpactWithBones";
    public static string SWORD_CUT_THROUG = "Audio/SwordCutThrougFlesh";
    // Chest sounds
    public static string COINS = "Audio/chestOpen/coins";
    /// <summary>
    /// Chest-opening sounds sit together under Audio/chestOpen.
    /// </summary>
    public static string MAGIC_OPEN = "Audio/chestOpen/magic_open";
    // Weapon sounds
    public static string AXE1 = "Audio/Weapons/Axe1";
    /// <summary>
    /// Weapon clips are numbered, but the axe files have no space before the digit while the sword,
    /// spear and mace files do; for example, Axe2 versus Sword 2.
    /// </summary>
    public static string AXE2 = "Audio/Weapons/Axe2";
    public static string AXE3 = "Audio/Weapons/Axe3";
    public static string AXE4 = "Audio/Weapons/Axe4";
    public static string SWORD1 = "Audio/Weapons/Sword 1";
    public static string SWORD2 = "Audio/Weapons/Sword 2";
    public static string SWORD3 = "Audio/Weapons/Sword 3";
    public static string SWORD4 = "Audio/Weapons/Sword 4";
    public static string SPEAR1 = "Audio/Weapons/Spear 1";
    public static string SPEAR3 = "Audio/Weapons/Spear 3";
    public static string SPEAR4 = "Audio/Weapons/Spear 4";
    public static string MACE1 = "Audio/Weapons/Mace 1";
    public static string MACE2 = "Audio/Weapons/Mace 2";
    // Button sounds
    public static string CLICK_SOUND2 = "Audio/Buttons sound/Button 2";
    /// <summary>
    /// Button files 5 to 7 carry a ' NEW' suffix, so CLICK_SOUND5 must point at 'Button 5 NEW', not
    /// 'Button 5'.
    /// </summary>
    public static string CLICK_SOUND3 = "Audio/Buttons sound/Button 3";
    public static string CLICK_SOUND4 = "Audio/Buttons sound/Button 4";
    public static string CLICK_SOUND5 = "Audio/Buttons sound/Button 5 NEW";
    public static string CLICK_SOUND6 = "Audio/Buttons sound/Button 6 NEW";
    public static string CLICK_SOUND7 = "Audio/Buttons sound/Button 7 NEW";
    public static string CLICK_CANCEL = "Audio/Buttons sound/Button CANCEL";
    public static string CLICK_INVENTORYACTIVATE = "Audio/Buttons sound/Button INVENTORYACTIVATE";
    public static string CLICK_START_GAME = "Audio/Buttons sound/GAME START BUTTON";

    // Arrow im-pact
    public static string ARROW_FIRE_HIT = "Efekti/Arrow/FireArrowHIT";
    /// <summary>
    /// Arrow impact entries are effect assets under Efekti/Arrow rather than sounds. The poison
    /// entry's file is named PoisonArrowEffect and does not follow the ...HIT pattern of the other
    /// two.
    /// </summary>
    public static string ARROW_ICE_HIT = "Efekti/Arrow/IceArrowHIT";
    public static string ARROW_POISON_HIT = "Efekti/Arrow/PoisonArrowEffect";

}
