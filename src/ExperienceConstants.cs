using UnityEngine;

public class ExperienceConstants {
    public static int PERCENT_EXP = 70;

    public static int NEXT_LEVEL_GP = 2;

    // obican exp
    public static int LEVEL1_EXP = 3620;
    public static int LEVEL2_EXP = 3920;
    public static int LEVEL3_EXP = 5950;
    public static int LEVEL4_EXP = 3880;
    public static int LEVEL5_EXP = 6550;
    public static int LEVEL6_EXP = 5110;
    public static int LEVEL7_EXP = 10180;
    public static int LEVEL8_EXP = 6050;
    public static int LEVEL9_EXP = 6090;
    public static int LEVEL10_EXP = 11480;
    public static int GAME_EXP = 58550;

    public static int LEVEL_S_FGWPOINTS = 500; // Easiest Level
    public static int LEVEL_M_FGWPOINTS = 700; // Medium Level
    public static int LEVEL_H_FGWPOINTS = 2000; // Hard Level
    // obican exp

    // ekstra exp
    public static int MALI_VUK_EXP = 100;
    public static int VELIKI_VUK_EXP = 150;
    public static int ORK_RATNIK_EXP = 500; // ubijen norm ork
    public static int ORK_SHAMAN_EXP = 500; // ubijen norm ork
    public static int STRELAC_EXP = 170;
    public static int ORK_GENERAL_EXP = 700; // ubijen strong ork
    public static int OGRE_EXP = 950; // ubijen Ogre
    public static int SKELETON_FOOTMAN_EXP = 120;  // ubijen skelton footman
    public static int SKELETON_GENERAL_EXP = 1000; // ubijen skelton gen
    public static int SKELETON_GOST_EXP = 210;   // ubijen skelton ghost
    public static int SPIDER_RED_EXP = 230;     // ubijen red spider
    public static int SPIDER_BLUE_EXP = 200;     // ubijen blue spider
    public static int SPIDER_BLACK_EXP = 260;     // ubijen black spider
    public static int SPIDER_BLACK_BOSS_EXP = 520;     // ubijen Boss Glav
    public static int UNDEAD_CHAMPION_EXP = 1000;      // ubijen boss champion
    public static int UNDEAD_WRATH_EXP = 600;          // ubijen undead wrath
    public static int PIG_EXP = 100;  // ubijenje svinjaceta
    public static int PIG_BIG_EXP = 300;
    public static int PANTHER_EXP = 200;
    public static int TIGER_EXP = 200;
    public static int LOH_NES_EXP = 1200;  // ubijen lohnes
    
    //EXp za QUESTS
    public static int QUEST_LEVEL1_EXP;
    public static int QUEST_LEVEL2_EXP;
    public static int QUEST_LEVEL3_EXP;
    public static int QUEST_LEVEL4_EXP = 800;
    public static int QUEST_LEVEL5_EXP = 700;
    public static int QUEST_LEVEL6_EXP;
    public static int QUEST_LEVEL7_EXP;
    public static int QUEST_LEVEL8_EXP;
    public static int QUEST_LEVEL9_EXP;
    public static int QUEST_LEVEL10_EXP;
    // ekstra exp

    // special exp

    public static int KOVAC_EXP = 500;
    public static int OLD_GATE_EXP = 50;
    public static int MEDICAL_EXP = 50;
    public static int VILLAGER_EXP = 700;
    public static int MIRTOR_EXP = 100;
    public static int FOOTMAN_EXP = 300;
    public static int SELJAK_EXP = 70;
    public static int SKELETON_NPC_EXP = 150;

    public static int BONUS150_EXP = 150;
    public static int BONUS400_EXP = 400;

    // Q 9
    public static int ZALIHE_NASAO = 500;
    public static int POTREBNA_VOJSKA_KRAJ = 500;
    //Q10
    public static int UKRADENO_ZLATO = 500;
    public static int UKRADENI_PREDMET = 500;
    public static int O_PELRERELU = 500;
    public static int KRALJU_NI_TRAGA = 500;
    public static int KAKO_POBEDITI_VHARAGA = 500;
    // special exp
}
