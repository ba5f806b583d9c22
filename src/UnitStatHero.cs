/*
 * Keeps the hero's combat numbers on top of the inherited Stats fields. Attack and armour are
 * recomputed from strength, weapon, shield and armour whenever an equipment setter runs. Health
 * and mana change through regenerate calls, which cap them at their maximums, and through damage
 * calls; healing and damage both end in a Death check. Start fetches Hud and FogOfWar from the
 * main camera, so those calls need Start to have run first. At zero health Death plays the death
 * animation, hides the remaining enemies in HeroInit's list and activates HeroDead, and a later
 * call with health above zero clears the dead flag.
 */
using UnityEngine;
using System.Collections;

public class UnitStatHero : Stats {

    private bool                    dead;
    private bool                    nowHited = false;
    public bool                     rightArmOcupied = false;
    /// <summary>
    /// Added on top of the armour value in QuantityOfDefence, SetArmorRating and
    /// SkillSetArmorRating.
    /// </summary>
    private int                     cheatArmorRating = 0;
    public int                      ArmorArmorRating = 0;
    public int                      experienceLevel = 0;
    public int                      experiencePoints = 0;
    public int                      fogRevealPercentage = 0;
    /// <summary>
    /// Reveal percentage of the current level, refreshed from FogOfWar at each GetScore call and
    /// summed with fogRevealPercentage.
    /// </summary>
    private int                     OnLevelReveal;
    private int                     score;
    public int                      ShieldAttackModifier = 0;
    public int                      ShieldParryModifier = 0;
    public int                      ShieldArmorRating = 0;
    public int                      BowAttack = 0;
    public int                      BowAttackModifier = 0;
    public int                      BowDefenceModifier = 0;
    public string                   WeaponName = string.Empty;
    /// <summary>
    /// Element 0 is TP and element 1 is ST; GetTP_STModifier compares Strength against TP plus or
    /// minus ST.
    /// </summary>
    public int[]                    WeaponTP_ST = new int[2];
    public int[]                    WeaponWM = new int[2];
    /// <summary>
    /// Lower and upper bound of the random attack roll. SetWeaponAtributes stores the caller's
    /// array itself, while the two arrays above get their elements copied.
    /// </summary>
    public int[]                    WeaponHP = new int[2];
    public string                   ArmorName = string.Empty;
    public string                   ShieldName = string.Empty;
    public string                   BowName = string.Empty;
    private int                     QuantityHP = 0;
    private Material                oldSkinedMat;
    private Hud                     hud;
    private FogOfWar                fow;



    void Start()
    {
        // Both components must be on the main camera; hud and fow are used directly by the health,
        // mana, experience, damage and score methods.
        hud = Camera.main.transform.GetComponent<Hud>();
        fow = Camera.main.transform.GetComponent<FogOfWar>();
    }

    public void SkillSetArmorRating(int newArmorRating)
    {
        // Adds to the current rating instead of replacing it. A rating of 10 with newArmorRating 5
        // and no cheat bonus becomes 15.
        ArmorRating += newArmorRating + cheatArmorRating;
    }

    public void SetStrength(int AStrength)
    {
        Strength = AStrength;
        SetAttack();
    }

    public void SetDexterity(int ADexterity)
    {
        Dexterity = ADexterity;
        SetChanceToHit();
    }

    public void SetVitality(int AVitality)
    {
        Vitality = AVitality;
        SetVitalityPoints();
    }

    public void SetAstralEnergy(int AAstralEnergy)
    {
        AstralEnergy = AAstralEnergy;
        SetAstralPoints();
    }

    public string GetScore()
    {
        OnLevelReveal = fow.GetRevealPercentage();
        // LEVEL_HARDNESS 0 is easy, 2 is hard and any other value is normal. With reveals 30 + 20
        // = 50 and 31 experience, easy gives (500 + 15 * 90) / 10 = 185, because the halving is
        // integer division. Hard gives (500 + 2790) / 10 = 329 and normal gives (500 + 1860) / 10
        // = 236.
        switch (constants.LEVEL_HARDNESS) { 
            case 0://easy
                score = Mathf.RoundToInt((10 * (OnLevelReveal + fogRevealPercentage) + ((experiencePoints / 2) * 90f)) / 10f);
                break;
            case 2://hard
                score = Mathf.RoundToInt((10 * (OnLevelReveal + fogRevealPercentage) + ((experiencePoints) * 90f)) / 10f);
                break;
            default://normal
                score = Mathf.RoundToInt((10 * (OnLevelReveal + fogRevealPercentage) + ((experiencePoints / 1.5f) * 90f)) / 10f);
                break;
        }
        return score.ToString();
    }

    public int GetMaxAstralPoints()
    {
        return MaxAstralPoints;
    }

    public int GetMaxVitalityPoints()
    {
        return MaxVitalityPoints;
    }

    public void PlayerIncreaseStrength()
    {
        Strength += 1;
        SetAttack();
    }

    public void PlayerIncreaseDexterity()
    {
        Dexterity += 1;
        SetChanceToHit();
    }

    public void PlayerIncreaseVitality()
    {
        Vitality += 1;
        SetMaxVitalityPoints();
    }

    public void PlayerIncreaseAstralEnergy()
    {
        AstralEnergy += 1;
        SetMaxAstralPoints();
    }

    public void PlayerDecreaseStrength()
    {
        Strength -= 1;
        SetAttack();
    }

    public void PlayerDecreaseDexterity()
    {
        Dexterity -= 1;
        SetChanceToHit();
    }

    private void SetMaxVitalityPoints()
    {
        // Maximum health is a base of 40 plus 8 per Vitality point, so Vitality 5 gives 80;
        // current VitalityPoints are left unchanged.
        MaxVitalityPoints = 40 + Vitality * 8;
    }

    private void SetMaxAstralPoints()
    {
        MaxAstralPoints = 40 + AstralEnergy * 8;
    }

    public void PlayerDecreaseVitality()
    {
        Vitality -= 1;
        SetMaxVitalityPoints();
    }

    public void PlayerDecreaseAstralEnergy()
    {
        AstralEnergy -= 1;
        SetMaxAstralPoints();
    }

    public void SetAttack(int NewAttack)
    {
        Attack = NewAttack;
    }

    public void SetChanceToHit(double NewChanceToHit)
    {
        ChanceToHit = NewChanceToHit;
    }

    public void SetVitalityPoints(int NewVitalityPoints)
    {
        VitalityPoints = NewVitalityPoints;
    }

    public void SetAstralPoints(int NewAstralPoints)
    {
        AstralPoints = NewAstralPoints;
    }

    public void SetArmorRating(int NewArmorRating)
    {
        ArmorRating = NewArmorRating + cheatArmorRating;
    }

    public void SetCheatArmorRating(int NewArmorRating)
    {
        ArmorRating = ArmorRating - cheatArmorRating + NewArmorRating;
        cheatArmorRating = NewArmorRating;
    }

    public void RegenerateHealth(int amountOfHealing)
    {
        // A negative amount works as damage. Only the maximum is enforced, and Death then handles
        // a result at or below zero. Example: 70 points, maximum 80 and healing 20 give 80.
        VitalityPoints = VitalityPoints + amountOfHealing;
        if (VitalityPoints > MaxVitalityPoints)
        {
            VitalityPoints = MaxVitalityPoints;
        }
        // The HUD health bar is only touched when the amount is nonzero, so a zero amount is just
        // a death check.
        if (amountOfHealing != 0)
        {
            hud.HealthBarValue = VitalityPoints;
        }
        Death();
    }

    public void RegenerateMana(int amountOfMana)
    {
        // Only the maximum is enforced here; SkillBasic.PayWithMana spends mana by passing a
        // negated cost.
        AstralPoints = AstralPoints + amountOfMana;
        if (AstralPoints > MaxAstralPoints)
        {
            AstralPoints = MaxAstralPoints;
        }
        if (amountOfMana != 0)
        {
            hud.MagicBarValue = AstralPoints;
        }
    }

    public int ExperienceLevel()
    {
        return transform.GetComponent<HeroExperience>().ExperienceLevel();
    }

    public void RegenerateExperience(int amountOfExperience)
    {
        int levelPercents=0;
        // Experience accumulates as a raw total; HeroExperience turns it into a level percentage
        // that goes to the HUD's VitalityBarValue.
        experiencePoints += amountOfExperience;
        levelPercents = transform.GetComponent<HeroExperience>().ExperiencePerCent(experiencePoints);
        hud.VitalityBarValue = levelPercents;
    }

    public void DevineTouchEffect()
    {
        RegenerateHealth(80);
    }

    public void KillInstantly() {
        VitalityPoints = 0;
        Death();
    }

    void FrostBoltMat(SkinnedMeshRenderer skinRenderer, Shader shade, Texture tex)
    {
        // Builds a new material from the given shader and main texture only, so other properties
        // of the previous material are not carried over.
        Material newMaterial = new Material(shade);
       
        newMaterial.mainTexture = tex;
      

        skinRenderer.material = newMaterial;
                
       
    }
    
    public void SetWeaponAtributes(string TWeaponPrefabName, string TWeaponName, int[] TWeaponTP_ST,int[] TWeaponWM,int[] TWeaponHP,bool TrightArmOcupied)
    {
        // Every field is stored before QuantityOfAttack and QuantityOfDefence run, because both
        // read them. The three arrays need at least two elements. HeroInit always gets the prefab
        // name; HeroController gets the weapon name only when it is not EmptyWeapon.
        WeaponName        =   TWeaponName;
        WeaponTP_ST[0]    =   TWeaponTP_ST[0];
        WeaponTP_ST[1]    =   TWeaponTP_ST[1];
        WeaponWM[0]       =   TWeaponWM[0];
        WeaponWM[1]       =   TWeaponWM[1];
        WeaponHP          =   TWeaponHP;
        rightArmOcupied   =   TrightArmOcupied;
        QuantityOfAttack();
        QuantityOfDefence();
        transform.GetComponent<HeroInit>().SetWeaponType(TWeaponPrefabName);
        if (TWeaponName != "EmptyWeapon")
        {
            transform.GetComponent<HeroController>().SetWeaponName(TWeaponName);
        }
    }

    public void SetArmorAtributes(string TArmorName, int TArmorRating)
    {
        ArmorName                      =   TArmorName;
        ArmorArmorRating               =   TArmorRating;
        QuantityOfDefence();
    }

    public void SetBowAtributes(string TBowName, int TAttack, int TAttackMod, int TDefenceMod)
    {
        BowName                        =   TBowName;
        BowAttack                      =   TAttack;
        BowAttackModifier              =   TAttackMod;
        BowDefenceModifier             =   TDefenceMod;
        QuantityOfDefence();
        if (TBowName != "EmptyBow")
        {
            transform.GetComponent<HeroController>().SetBowName(TBowName);
        }
    }

    public void SetShieldAtributes(string TShieldName,  int TShieldAttackModifier,  int TShieldParryModifier,  int TShieldArmorRating)
    {
        ShieldName                     =   TShieldName;
        ShieldAttackModifier           =   TShieldAttackModifier;
        ShieldParryModifier            =   TShieldParryModifier;
        ShieldArmorRating              =   TShieldArmorRating;
        // Shields add to both attack and armour, so both are recomputed.
        QuantityOfAttack();
        QuantityOfDefence();
    }
    
    private int GetTP_STModifier()
    {                                        
        int TP = WeaponTP_ST[0];              //  "TP"
        int ST = WeaponTP_ST[1];              //  "ST"
        int step = 1;                        
        // The base is the midpoint of the WeaponHP bounds, rounded down. With step fixed at 1 the
        // loop runs once and moves the base by at most one. Bounds 4 and 9 give 6; with TP 10 and
        // ST 3, Strength 14 gives 7, Strength 8 keeps 6 and Strength 6 gives 5.
        int quantity = (WeaponHP[0] + WeaponHP[1]) / 2;
        for (int i = 1; i < step + 1; i++)
        {
            if (Strength >= TP + step * ST)
            {
                quantity++;
            }
            else if (Strength <= TP - step * ST)
            {
                quantity--;
            }
        }
        return quantity;
    }

    private void SetQuantityHP()
    {
        // The int overload of Random.Range excludes the upper bound, so bounds 4 and 9 roll 4 to
        // 8.
        QuantityHP = Random.Range(WeaponHP[0], WeaponHP[1]);
    }

    public int QuantityOfBowAttack()
    {
        return BowAttack;
    }

    public int QuantityOfAttack()
    {
        // A fresh roll is drawn on every call, so Attack varies between calls even with the same
        // equipment. With the right arm occupied, Strength 12, roll 6, WM 3, modifier 6 and shield
        // 2 give 29; without it, 12 + 2 = 14.
        SetQuantityHP();
        if (rightArmOcupied)
        {
            int TP_ST = GetTP_STModifier();
            Attack = Strength + QuantityHP + WeaponWM[0] + TP_ST + ShieldAttackModifier;
        }
        else
        {
            Attack = Strength + ShieldAttackModifier;
        }
        return Attack;
    }

    public void QuantityOfDefence()
    {
        // Armour 8, WeaponWM[1] 2, shield 4 and no cheat bonus give 12 without the right arm
        // occupied and 14 with it.
        if (!rightArmOcupied)
        {
            ArmorRating = ArmorArmorRating + ShieldArmorRating + cheatArmorRating;
        }
        else
        {
            ArmorRating = ArmorArmorRating + WeaponWM[1] + ShieldArmorRating + cheatArmorRating;
        }
    }

    public void DamageFromAttacker(int AttackerAttack)
    {
        // Damage grows 5 percent per point of attack above armour. Attack 20 against armour 10
        // gives 20 + 20 * 10 * 0.05 = 30, and attack 10 against armour 30 gives 0. The int cast
        // truncates.
        double HP = AttackerAttack + AttackerAttack * (AttackerAttack - ArmorRating) * 0.05;
        if (HP < 0)
        {
            HP = 0;
        }

        VitalityPoints = VitalityPoints - (int)HP;
        hud.HealthBarValue = VitalityPoints;
        // The hit reaction and the blood overlay run only while the hero is alive, but Death still
        // runs after every hit.
        if (!dead) {
            transform.GetComponent<HeroController>().ReceiveHit();
            if (HP > 0) {
                hud.StartCoroutine(hud.BloodOnScreen());
            }
        }
        Death();  
    }

    public void DamageFromThunderbolt(int magicDamage)
    {
        VitalityPoints = VitalityPoints -magicDamage;
        hud.HealthBarValue = VitalityPoints;
        Death();
    }

    public void SetFromLoadGame(int astralPoint, int vitalityPoint) {
        // Values are written as loaded, with no clamping, no HUD update and no death check.
        VitalityPoints = vitalityPoint;
        AstralPoints = astralPoint;
    }

    public bool UnitIsDead()
    {
        return dead;
    }

    public void Death()
    {
        if (VitalityPoints <= 0)
        {
           transform.GetComponent<HeroController>().Fight((int)enums.ANIMATION.DEAD);
            VitalityPoints = 0;
            dead = true;

            // Enemies are hidden rather than destroyed. Null entries, which is how destroyed Unity
            // objects compare, are filtered out before SetActive is called on the rest.
            ArrayList monsters = transform.GetComponent<HeroInit>().GetListOfEnemies();
            if (monsters.Count > 0)
            {
                ArrayList newMonsters = new ArrayList();
                foreach (GameObject monster in monsters)
                {
                    if (monster!=null)
                    {
                        newMonsters.Add(monster);
                    }
                }
                monsters.Clear();
                monsters = newMonsters;
                if (monsters.Count > 0)
                {
                    foreach (GameObject monster in monsters)
                    {
                        monster.SetActive(false);
                    }
                }
            }
            
            transform.GetComponent<HeroDead>().Activate();
        }
        else if (dead)
        {
            // A later call with health above zero, such as after healing or loading, clears the
            // dead flag again.
            dead = false;
        }
    }
}
