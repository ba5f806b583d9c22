/*
 * Drives the player hero's combat and stat bookkeeping on one Unity object. Awake builds the level
 * stats, copies the inherited stat values into a UnitStatHero component and caches sibling
 * components, and Start adds the animation and camera helpers. An ordered enemy list is filled
 * from collisions and touches and pruned of destroyed objects; its first entry is the current
 * target. That list drives targeting, battle music and damage rolls in AttackEnemy and the damage
 * methods. The equipped weapon's prefab name sets a weapon code and a one-handed flag, which later
 * choose the swing or impact clip, and each stat point spent or refunded here is mirrored onto
 * UnitStatHero.
 */
using UnityEngine;
using System;
using System.Linq;
using System.Collections;
using System.Collections.Generic;

public class HeroInit : Stats
{
    /// <summary>
    /// The active combo ground projector. It points at whichever of the three lazily created
    /// instances below SetProjector chose last.
    /// </summary>
    GameObject projector;
    GameObject projector1;
    GameObject projector2;
    GameObject projector3;

    /// <summary>
    /// Child transform named "projector". SetProjector moves each combo projector to its world
    /// position.
    /// </summary>
    Transform projectorPosition;

    /// <summary>
    /// Local copy of the player name. PlayerGetName reads the name from the save record instead of
    /// this field.
    /// </summary>
    public string Name = "Player";
    public float playerSpeed = 0.2f;

    /// <summary>
    /// Unspent stat points. Each stat increase costs one and each decrease refunds one, and nothing
    /// caps the balance.
    /// </summary>
    public int GP = 2;

    UnitStat other;
    /// <summary>
    /// Weapon code set by SetWeaponType. It is 0 for no weapon; otherwise the tens digit marks a
    /// group and the units digit is 1 for one-handed and 2 for two-handed (11/12, 21/22, 31/32).
    /// The sound methods switch on it.
    /// </summary>
    int weaponType;
    /// <summary>
    /// Passed to HeroController after every SetWeaponType call. It keeps its previous value when
    /// the prefab name matches no case.
    /// </summary>
    bool OneHanded = true;

    /// <summary>
    /// Gates melee damage in DoDamagageOnEnemy and picks impact rather than swing sounds. It is set
    /// through CanAnimationPlaying and cleared when the enemy list empties.
    /// </summary>
    public bool canSlashEnemy;

    /// <summary>
    /// Public flag returned by GetAnimationPlaying. No method in this class writes it.
    /// </summary>
    public bool animationPlaying;

    int enemyID = 99;
    /// <summary>
    /// Current enemy for melee damage. AttackEnemy and DeleteEnemyFromList take it from the front
    /// of the list, and a closer enemy found in AttackEnemy can replace it.
    /// </summary>
    GameObject target;
    int skillID;
    bool[] arrayWayOfAttack = new bool[2];
    public int togleWayOFAttack = 1;
    public int lastWayOfAttack = 1;

    /// <summary>
    /// Set true at the start of every melee and combo damage call, alongside DestroyProps. Nothing
    /// in this class resets it.
    /// </summary>
    public bool swingforProps;


    /// <summary>
    /// Enemies in priority order: index 0 is the one attacked, faced and targeted. Entries can
    /// become destroyed objects that compare equal to null, so several methods rebuild the list
    /// without them.
    /// </summary>
    List<GameObject> listOfEnemies = new List<GameObject>();
    HeroController heroController;
    UnitStatHero script;
    CharLevelStats charStats;
    EventHeroAnim eventAnim;
    ForCamera fCamera;
    HeroCollision hCollision;
    CameraAudio cameraAudio;


    /// <summary>
    /// Order matters here. Level stats are set and Load runs before UnitStatHero is added, so
    /// LoadTOUnitStats copies the stat values as they stand after Load.
    /// </summary>
    private void Awake()
    {
        /*
         * add level and class playeer
         */
        charStats = gameObject.AddComponent<CharLevelStats>();
        charStats.SetCharStats();
        /*
         * end
         */
        Load();

        // HeroCollision is searched in child objects. AttackEnemy, the damage methods and
        // inCollisionWithEnemy all call into it.
        heroController = transform.GetComponent<HeroController>();
        hCollision = transform.GetComponentInChildren<HeroCollision>();
        for (int i = 0; i < 2; ++i)
        {
            arrayWayOfAttack[i] = false;
        }
        // The combat stat holder is created here and filled at once by LoadTOUnitStats. Every
        // increase or decrease method below mirrors its change onto it.
        script = (UnitStatHero)gameObject.AddComponent<UnitStatHero>();
        LoadTOUnitStats();

        // SetProjector copies this child's position each time a combo projector is shown.
        projectorPosition = transform.FindChild("projector");

        // Requires the main camera to carry CameraAudio, which supplies battle music, the
        // sound-effects switch and the shared clip cache.
        cameraAudio = Camera.main.transform.GetComponent<CameraAudio>();
    }
    /// <summary>
    /// Start runs after Awake, so eventAnim and fCamera are not yet set during Awake. SetWeaponType
    /// checks for this itself.
    /// </summary>
    void Start()
    {
        eventAnim = transform.GetComponent<EventHeroAnim>();
        fCamera = transform.GetComponent<ForCamera>();
        Resources.UnloadUnusedAssets();
    }



    /// <summary>
    /// Drops destroyed entries from the enemy list and keeps the compacted list as the new field
    /// value. It returns a fresh ArrayList copy, so callers can read the entries but not reorder
    /// the live list. Example: [A, null, B] leaves the field as [A, B] and returns a copy of [A,
    /// B].
    /// </summary>
    public ArrayList GetListOfEnemies()
    {
        List<GameObject> listOfEnemiesWithoutNull = new List<GameObject>();
        foreach (GameObject tmpOfEnemies in listOfEnemies)
        {
            if (tmpOfEnemies != null)
            {
                listOfEnemiesWithoutNull.Add(tmpOfEnemies);
            }
        }
        listOfEnemies.Clear();
        listOfEnemies = listOfEnemiesWithoutNull;
        return new ArrayList(listOfEnemies);
    }
    /// <summary>
    /// Copies eleven inherited stat fields into UnitStatHero. After this, the increase and decrease
    /// methods keep the four base stats in step on both objects.
    /// </summary>
    private void LoadTOUnitStats()
    {
        script.Strength = Strength;
        script.Dexterity = Dexterity;
        script.Vitality = Vitality;
        script.AstralEnergy = AstralEnergy;
        script.Attack = Attack;
        script.ChanceToHit = ChanceToHit;
        script.VitalityPoints = VitalityPoints;
        script.AstralPoints = AstralPoints;
        script.ArmorRating = ArmorRating;
        script.MaxAstralPoints = MaxAstralPoints;
        script.MaxVitalityPoints = MaxVitalityPoints;
    }
    #region hero stats
    /// <summary>
    /// Updates the local field and the gameRecord on the scene object "gSaveObj". GameObject.Find
    /// searches the scene on every call.
    /// </summary>
    public void PlayerSetName(string NewName)
    {
        Name = NewName;
        GameObject.Find("gSaveObj").GetComponent<gameRecord>().SetPlayerName(Name);
    }
    /// <summary>
    /// Returns the name held by gameRecord, not the Name field, so both reading and writing depend
    /// on "gSaveObj" being present.
    /// </summary>
    public string PlayerGetName()
    {
        return GameObject.Find("gSaveObj").GetComponent<gameRecord>().GetPlayerName();
    }

    /*
 * regenrate VP,AP
 */
    public void RegenerateVitalityAstralPoints()
    {
        SetVitalityPoints();
        SetAstralPoints();
    }
    public int CheckGP()
    {
        return GP;
    }

    /// <summary>
    /// Replaces the balance outright, while SetNextLevelGP adds to it: GP 2 followed by
    /// SetNextLevelGP(3) gives 5.
    /// </summary>
    public void SetGP(int loadGP)
    {
        GP = loadGP;
    }

    public void SetNextLevelGP(int NextLevelGP)
    {
        GP += NextLevelGP;
    }

    /// <summary>
    /// Spends one point only while GP is above zero, then raises both the local stat and the
    /// UnitStatHero copy. Example: GP 2 and Strength 5 become GP 1 and Strength 6; at GP 0 the call
    /// does nothing. The other three increase methods follow the same rule.
    /// </summary>
    public void PlayerIncreaseStrength()
    {
        int tmpi = CheckGP();
        if (tmpi > 0)
        {
            GP--;
            Strength++;
            script.PlayerIncreaseStrength();
        }
    }
    public void PlayerIncreaseDexterity()
    {
        int tmpi = CheckGP();
        if (tmpi > 0)
        {
            GP--;
            Dexterity++;
            script.PlayerIncreaseDexterity();
        }
    }
    public void PlayerIncreaseVitality()
    {
        int tmpi = CheckGP();
        if (tmpi > 0)
        {
            GP--;
            Vitality++;
            script.PlayerIncreaseVitality();
        }
    }
    public void PlayerIncreaseAstralEnergy()
    {
        int tmpi = CheckGP();
        if (tmpi > 0)
        {
            GP--;
            AstralEnergy++;
            script.PlayerIncreaseAstralEnergy();
        }
    }

    /// <summary>
    /// The only check is that the stat is above zero. Each call lowers the stat by one and adds one
    /// point to GP, e.g. Strength 6 and GP 1 become Strength 5 and GP 2. The other three decrease
    /// methods work the same way.
    /// </summary>
    public void PlayerDecreaseStrength()
    {

        if (Strength > 0)
        {
            GP++;
            Strength--;

            script.PlayerDecreaseStrength();
        }
    }
    public void PlayerDecreaseDexterity()
    {

        if (Dexterity > 0)
        {
            GP++;
            Dexterity--;
            script.PlayerDecreaseDexterity();
        }
    }
    public void PlayerDecreaseVitality()
    {

        if (Vitality > 0)
        {
            GP++;
            Vitality--;
            script.PlayerDecreaseVitality();
        }
    }
    public void PlayerDecreaseAstralEnergy()
    {
        if (AstralEnergy > 0)
        {
            GP++;
            AstralEnergy--;
            script.PlayerDecreaseAstralEnergy();
        }
    }
    #endregion

    /// <summary>
    /// Maps an equipped weapon's prefab name to a weapon code and handedness, starts the weapon
    /// trail for every named weapon, and tells HeroController the handedness. An empty name or
    /// "EmptyWeapon" gives code 0 with no trail. A name with no case leaves both fields unchanged
    /// and re-sends the old handedness.
    /// </summary>
    public void SetWeaponType(string prefabName)
    {
        // Covers calls that arrive before Start has fetched EventHeroAnim.
        if (eventAnim == null)
        {
            eventAnim = transform.GetComponent<EventHeroAnim>();
        }

        switch (prefabName)
        {
            case "EmptyWeapon": weaponType = 0; OneHanded = true; break;
            case "": weaponType = 0; OneHanded = true; break;

            case "Sword": eventAnim.StartTrail(); weaponType = 11; OneHanded = true; break;

            case "KnightSword": eventAnim.StartTrail(); weaponType = 11; OneHanded = true; break;

            case "BroadSword": eventAnim.StartTrail(); weaponType = 11; OneHanded = true; break;

            case "ArcherSword": eventAnim.StartTrail(); weaponType = 11; OneHanded = true; break;

            case "Confederate": eventAnim.StartTrail(); weaponType = 11; OneHanded = true; break;

            case "Gladius": eventAnim.StartTrail(); weaponType = 11; OneHanded = true; break;

            case "BastardSword": eventAnim.StartTrail(); weaponType = 11; OneHanded = true; break;

            case "HandAndAHalfSword": eventAnim.StartTrail(); weaponType = 11; OneHanded = true; break;

            case "Nightwind": eventAnim.StartTrail(); weaponType = 11; OneHanded = true; break;

            case "Rondracomb": eventAnim.StartTrail(); weaponType = 11; OneHanded = true; break;

            case "Tuzakknife": eventAnim.StartTrail(); weaponType = 11; OneHanded = true; break;

            // These three names get code 12, which routes their sounds through the two-hand
            // players.
            case "Clymore": eventAnim.StartTrail(); weaponType = 12; OneHanded = false; break;

            case "AternaLongSword": eventAnim.StartTrail(); weaponType = 12; OneHanded = false; break;

            case "GreatSword": eventAnim.StartTrail(); weaponType = 12; OneHanded = false; break;

            // Mace alone gets 21 in this group; the four names below get 22 and are two-handed.
            case "Mace": eventAnim.StartTrail(); weaponType = 21; OneHanded = true; break;

            case "Dwarfmaller": eventAnim.StartTrail(); weaponType = 22; OneHanded = false; break;

            case "Mallet": eventAnim.StartTrail(); weaponType = 22; OneHanded = false; break;

            case "WarHammer": eventAnim.StartTrail(); weaponType = 22; OneHanded = false; break;

            case "Mormacil": eventAnim.StartTrail(); weaponType = 22; OneHanded = false; break;

            // Codes 31 and 32 form the third group. The cases are not sorted by code, so each
            // one's number has to be read individually.
            case "WoodcutterAx": eventAnim.StartTrail(); weaponType = 31; OneHanded = true; break;

            case "RunedIron": eventAnim.StartTrail(); weaponType = 31; OneHanded = true; break;

            case "BarbarianAx": eventAnim.StartTrail(); weaponType = 32; OneHanded = false; break;

            case "Orknose": eventAnim.StartTrail(); weaponType = 32; OneHanded = false; break;

            case "Pailos": eventAnim.StartTrail(); weaponType = 32; OneHanded = false; break;

            case "OrlujskiCar": eventAnim.StartTrail(); weaponType = 32; OneHanded = false; break;

            case "DusanSilni": eventAnim.StartTrail(); weaponType = 31; OneHanded = true; break;

            case "ZmijskiCar": eventAnim.StartTrail(); weaponType = 32; OneHanded = false; break;

        }

        // Sent after the switch every time, including for an unmatched name.
        heroController.SetOneHanded(OneHanded);
    }

    /// <summary>
    /// Advances melee against the front enemy. An empty list turns slashing off. A destroyed front
    /// entry triggers a rebuild and retarget, leaving the slash decision to the next call. A live
    /// target is faced, then one of three paths runs: if the target is within fight range and the
    /// hero is alive, slashing is turned on; if the parameterless CloseToFight check fails, an
    /// auto-attack move toward the target starts; otherwise, when not auto-moving, HeroCollision's
    /// closer enemy is pulled to the front and attacked.
    /// </summary>
    public void AttackEnemy()
    {
        if (listOfEnemies.Count == 0)
        {
            CanAnimationPlaying(false);
        }
        else if (listOfEnemies.Count > 0)
        {
            // Exceptions are logged and swallowed. The list and target keep whatever state they
            // had reached when the exception was thrown.
            try
            {
                target = listOfEnemies[0];
                // Unity's overloaded equality makes a destroyed enemy compare equal to null here,
                // even though the list still holds the reference.
                if (target == null)
                {
                    List<GameObject> listOfEnemiesWithoutNull = new List<GameObject>();
                    foreach (GameObject tmpOfEnemies in listOfEnemies)
                    {
                        if (tmpOfEnemies != null)
                        {
                            listOfEnemiesWithoutNull.Add(tmpOfEnemies);
                        }
                    }
                    listOfEnemies.Clear();
                    listOfEnemies = listOfEnemiesWithoutNull;
                    if (listOfEnemies.Count > 0)
                    {
                        target = listOfEnemies[0];

                        heroController.activeEnemy = listOfEnemies[0].name;

                        heroController.SetTarget(target.transform);
                        heroController.SetEnemyTarget(target);
                    }
                }
                else
                {

                    heroController.activeEnemy = listOfEnemies[0].name;

                    LookAtY(target.transform.position);

                    // This path only sets canSlashEnemy to true. A dead hero, or either of the
                    // other two paths, leaves its previous value unchanged.
                    if (hCollision.CloseToFight(target))
                    {
                        if (!script.UnitIsDead())
                        {
                            CanAnimationPlaying(true);
                        }

                    }
                    else if (!hCollision.CloseToFight())
                    {
                        heroController.SetTarget(target.transform);
                        heroController.SetEnemyTarget(target);

                        heroController.SetAutoAttackMove(true);

                    }
                    else if (!heroController.autoAttackMove)
                    {
                        // Reached when the target itself is out of range but the parameterless
                        // check still passes. The nearer enemy replaces the target and moves to
                        // index 0, so later calls keep attacking it.
                        GameObject closerEnemy = hCollision.CloserEnemy();
                        if (closerEnemy != null)
                        {
                            target = closerEnemy;
                            UpdateListOfEnemiesFromTouch(closerEnemy);
                            heroController.SetTarget(target.transform);
                            heroController.SetEnemyTarget(target);

                            if (!script.UnitIsDead())
                            {
                                CanAnimationPlaying(true);
                            }
                        }
                    }
                }
            }
            catch (Exception e)
            {
                Debug.LogError(e);
            }
        }
    }
    /// <summary>
    /// Rolls for a hit before the arrow is armed; on a miss the arrow head gets no damage points
    /// from here. Integer Random.Range excludes its maximum, so the roll runs from 1 to 99. A
    /// chance of 50 hits on rolls 1 to 49, a chance of 100 or more always hits, and 1 or less never
    /// does.
    /// </summary>
    public void DoDamageWithArrow(GameObject arrowGO, int arrowType)
    {
        if (script.GetChanceToHit() > UnityEngine.Random.Range(1, 100))
        {
            int tmpi = script.QuantityOfBowAttack();
            arrowGO.GetComponentInChildren<ArrowHead>().SetDamagePoints(tmpi, true, arrowType);
        }

    }
    /// <summary>
    /// Every call swings at props first, whether or not an enemy is hit. Enemy damage needs a
    /// target, slashing enabled and a successful 1–99 roll against chance to hit. The amount comes
    /// from UnitStatHero and is passed to the target's UnitStat.
    /// </summary>
    public void DoDamagageOnEnemy()
    {
        swingforProps = true;
        hCollision.DestroyProps();
        if (target != null && canSlashEnemy)
        {
            
            double ChanceToHitTmpd = script.GetChanceToHit();
            if (ChanceToHitTmpd > UnityEngine.Random.Range(1, 100))
            {
                int tmpi = script.QuantityOfAttack();
                // The target must carry a UnitStat component; its creature id decides below
                // whether the damage is applied.
                UnitStat tmpScript = target.GetComponent<UnitStat>();
                if (tmpScript.GetCreatureId() != 24) //unagie
                {
                    tmpScript.DamageFromAttacker(tmpi);
                }

            }
        }
    }
    /// <summary>
    /// Combo attacks make no hit roll and skip the canSlashEnemy check. They show the combo
    /// projector, then pass 1.2 times the attack amount, rounded to the nearest integer, to
    /// HeroCollision.Combo1. Example: attack 17 gives 20.4, sent as 20; attack 18 gives 21.6, sent
    /// as 22.
    /// </summary>
    public void DoDamagageWithCombo(int comboNum)
    {
        swingforProps = true;
        hCollision.DestroyProps();
        SetProjector(comboNum);
        int tmpi = script.QuantityOfAttack();
        hCollision.Combo1(Mathf.RoundToInt(tmpi * 1.2f));
    }
    /// <summary>
    /// Called for every enemy added through UpdateListOfEnemies, so it can run while battle music
    /// is already playing.
    /// </summary>
    void PlayBattleMusic()
    {
        cameraAudio.PlayBattle();
        heroController.SetFightStart(true);
    }
    /// <summary>
    /// Acts only when no enemies remain. It turns off the fight state in both HeroController and
    /// the camera helper and clears the camera's wall-hit flag.
    /// </summary>
    void StopBattleMusic()
    {
        if (listOfEnemies.Count == 0)
        {
            cameraAudio.StopBattle();
            heroController.SetFightStart(false);
            fCamera.SetFightStart(false);
            fCamera.didHitWall = false;
        }
    }

    /// <summary>
    /// Appends a new enemy to the end of the list and starts battle music; duplicates are ignored.
    /// The enemy is handed to HeroController as enemy target even when it lands behind the current
    /// front entry. Both branches have the same effect.
    /// </summary>
    public void UpdateListOfEnemies(GameObject EnemyName)
    {

        if (listOfEnemies.Count == 0)
        {
            listOfEnemies.Add(EnemyName);
            heroController.SetEnemyTarget(EnemyName);
            PlayBattleMusic();
        }
        else if (!listOfEnemies.Contains(EnemyName))
        {
            listOfEnemies.Add(EnemyName);
            heroController.SetEnemyTarget(EnemyName);
            PlayBattleMusic();
        }
    }
    /// <summary>
    /// Moves a touched enemy to index 0 so it becomes the attack target, without starting battle
    /// music. Examples with [A, B, C]: touching C gives [C, A, B]; touching A changes nothing and
    /// sends no new target; touching a new D gives [D, A, B, C].
    /// </summary>
    public void UpdateListOfEnemiesFromTouch(GameObject EnemyName)
    {
        bool isInList = false;
        int position = 0;

        // The loop does not stop early, so if the enemy appears more than once, the last index
        // found is the one moved.
        for (int i = 0; i < listOfEnemies.Count; i++)
        {
            if (listOfEnemies[i] == EnemyName)
            {
                isInList = true;
                position = i;
            }
        }
        if (isInList)
        {
            if (position > 0)
            {
                listOfEnemies.RemoveAt(position);
                listOfEnemies.Insert(0, EnemyName);
                heroController.SetEnemyTarget(EnemyName);
            }
        }
        else
        {
            listOfEnemies.Insert(0, EnemyName);
            heroController.SetEnemyTarget(EnemyName);
        }
    }
    /// <summary>
    /// Removes the first occurrence of an enemy, then drops destroyed entries and retargets the new
    /// front. If the list ends up empty, whether or not anything was removed, the fight state,
    /// music, auto-attack move and slashing are all reset.
    /// </summary>
    public void DeleteEnemyFromList(GameObject EnemyName)
    {
        if (listOfEnemies != null)
        {
            if (listOfEnemies.Remove(EnemyName))
            {
                if (listOfEnemies.Count > 0)
                {
                    List<GameObject> listOfEnemiesWithoutNull = new List<GameObject>();
                    foreach (GameObject tmpOfEnemies in listOfEnemies)
                    {
                        if (tmpOfEnemies != null)
                        {
                            listOfEnemiesWithoutNull.Add(tmpOfEnemies);
                        }
                    }
                    listOfEnemies.Clear();
                    listOfEnemies = listOfEnemiesWithoutNull;
                    if (listOfEnemies.Count > 0)
                    {
                        target = listOfEnemies[0];
                        heroController.SetEnemyTarget(target);
                    }
                }
            }
            if (listOfEnemies.Count == 0)
            {
                StopBattleMusic();
                heroController.SetEnemyTarget(null);
                heroController.SetFightStart(false);
                heroController.autoAttackMove = false;

                canSlashEnemy = false;
            }
        }
    }

    //playing sounds for One Hand / two hand + random
    public void PlayRandomOneHand()
    {
        // Integer Random.Range excludes the upper bound, so rInt is 0, 1 or 2 with equal odds.
        // Each one-hand player gets about a third of the calls.
        int rInt = UnityEngine.Random.Range(0, 3);

        switch (rInt)
        {
            case 0:
                PlayOneHand1();
                break;
            case 1:
                PlayOneHand2();
                break;
            case 2:
                PlayOneHand3();
                break;
            default:
                PlayOneHand1();
                break;
        }
    }

    public void PlayRandomTwoHand()
    {
        // Here the range gives 0 or 1, picking either two-hand player with even odds.
        int rInt = UnityEngine.Random.Range(0, 2);
        switch (rInt)
        {
            case 0:
                PlayTwoHand1();
                break;
            case 1:
                PlayTwoHand2();
                break;
            default:
                PlayTwoHand1();
                break;
        }
    }

    /// <summary>
    /// The one-hand players cover codes 0, 11, 21 and 31 only, so any other weapon code, including
    /// the two-handed ones, plays nothing. With canSlashEnemy false the swing clip plays; otherwise
    /// an impact clip plays, which differs by group and by player.
    /// </summary>
    void PlayOneHand1()
    {
        if (cameraAudio.soundEffectsON)
        {
            switch (weaponType)
            {
                case 0:
                    // Clips are cached by name in the camera's shared list. On a lookup miss the
                    // clip is loaded from Resources and added, so later calls reuse it. The cache
                    // only hits when the searched name matches the loaded asset's own name.
                    AudioClip clip0 = cameraAudio.clips.Find( ac => ac.name == "Hero hit");
                    if (clip0 == null)
                    {
                        clip0 = (AudioClip)Resources.Load(ItemPrefabPaths.HERO_HIT);
                        cameraAudio.clips.Add(clip0);
                    }
                    // Plays on this object's AudioSource through the component's audio property.
                    // PlayOneShot overlaps any clip already playing.
                    audio.PlayOneShot(clip0);
                    break;
                case 11:
                    if (!canSlashEnemy)
                    {
                        AudioClip clip11 = cameraAudio.clips.Find( ac => ac.name == "Sword swing");
                        if (clip11 == null)
                        {
                            clip11 = (AudioClip)Resources.Load(ItemPrefabPaths.SWORD_SWING);
                            cameraAudio.clips.Add(clip11);
                        }
                        audio.PlayOneShot(clip11);
                    }
                    else
                    {
                        AudioClip clip = cameraAudio.clips.Find(ac => ac.name == "Sword 1");
                        if (clip == null)
                        {
                            clip = (AudioClip)Resources.Load(ItemPrefabPaths.SWORD1);
                            cameraAudio.clips.Add(clip);
                        }
                        audio.PlayOneShot(clip);
                    }
                    break;
                case 21:
                    if (!canSlashEnemy)
                    {
                        AudioClip clip21 = cameraAudio.clips.Find(ac => ac.name == "Sword swing");
                        if (clip21 == null)
                        {
                            clip21 = (AudioClip)Resources.Load(ItemPrefabPaths.SWORD_SWING);
                            cameraAudio.clips.Add(clip21);
                        }
                        audio.PlayOneShot(clip21);
                    }
                    else
                    {
                        AudioClip clip = cameraAudio.clips.Find(ac => ac.name == "Axe1");
                        if (clip == null)
                        {
                            clip = (AudioClip)Resources.Load(ItemPrefabPaths.AXE1);
                            cameraAudio.clips.Add(clip);
                        }
                        audio.PlayOneShot(clip);
                    }
                    break;
                case 31:
                    if (!canSlashEnemy)
                    {
                        AudioClip clip31 = cameraAudio.clips.Find(ac => ac.name == "Sword swing");
                        if (clip31 == null)
                        {
                            clip31 = (AudioClip)Resources.Load(ItemPrefabPaths.SWORD_SWING);
                            cameraAudio.clips.Add(clip31);
                        }
                        audio.PlayOneShot(clip31);
                    }
                    else
                    {
                        AudioClip clip = cameraAudio.clips.Find(ac => ac.name == "Mace 1");
                        if (clip == null)
                        {
                            clip = (AudioClip)Resources.Load(ItemPrefabPaths.MACE1);
                            cameraAudio.clips.Add(clip);
                        }
                        audio.PlayOneShot(clip);
                    }
                    break;
            }
        }
    }
    /// <summary>
    /// Same layout as PlayOneHand1, with a second set of impact clips for each group.
    /// </summary>
    void PlayOneHand2()
    {
        if (cameraAudio.soundEffectsON)
        {
            switch (weaponType)
            {
                case 0:
                    AudioClip clip0 = cameraAudio.clips.Find(ac => ac.name == "Hero hit");
                    if (clip0 == null)
                    {
                        clip0 = (AudioClip)Resources.Load(ItemPrefabPaths.HERO_HIT);
                        cameraAudio.clips.Add(clip0);
                    }
                    audio.PlayOneShot(clip0);
                    break;
                case 11:
                    if (!canSlashEnemy)
                    {
                        AudioClip clip11 = cameraAudio.clips.Find(ac => ac.name == "Sword swing");
                        if (clip11 == null)
                        {
                            clip11 = (AudioClip)Resources.Load(ItemPrefabPaths.SWORD_SWING);
                            cameraAudio.clips.Add(clip11);
                        }
                        audio.PlayOneShot(clip11);
                    }
                    else
                    {
                        AudioClip clip = cameraAudio.clips.Find(ac => ac.name == "Sword 2");
                        if (clip == null)
                        {
                            clip = (AudioClip)Resources.Load(ItemPrefabPaths.SWORD2);
                            cameraAudio.clips.Add(clip);
                        }
                        audio.PlayOneShot(clip);
                    }
                    break;
                case 21:
                    if (!canSlashEnemy)
                    {
                        AudioClip clip21 = cameraAudio.clips.Find(ac => ac.name == "Sword swing");
                        if (clip21 == null)
                        {
                            clip21 = (AudioClip)Resources.Load(ItemPrefabPaths.SWORD_SWING);
                            cameraAudio.clips.Add(clip21);
                        }
                        audio.PlayOneShot(clip21);
                    }
                    else
                    {
                        AudioClip clip = cameraAudio.clips.Find(ac => ac.name == "Axe2");
                        if (clip == null)
                        {
                            clip = (AudioClip)Resources.Load(ItemPrefabPaths.AXE2);
                            cameraAudio.clips.Add(clip);
                        }
                        audio.PlayOneShot(clip);
                    }
                    break;
                case 31:
                    if (!canSlashEnemy)
                    {
                        AudioClip clip31 = cameraAudio.clips.Find(ac => ac.name == "Sword swing");
                        if (clip31 == null)
                        {
                            clip31 = (AudioClip)Resources.Load(ItemPrefabPaths.SWORD_SWING);
                            cameraAudio.clips.Add(clip31);
                        }
                        audio.PlayOneShot(clip31);
                    }
                    else
                    {
                        AudioClip clip = cameraAudio.clips.Find(ac => ac.name == "Mace 2");
                        if (clip == null)
                        {
                            clip = (AudioClip)Resources.Load(ItemPrefabPaths.MACE2);
                            cameraAudio.clips.Add(clip);
                        }
                        audio.PlayOneShot(clip);
                    }
                    break;
            }
        }
    }
    /// <summary>
    /// Third one-hand variant; its code 31 impact uses the "Spear 4" clip.
    /// </summary>
    void PlayOneHand3()
    {
        if (cameraAudio.soundEffectsON)
        {
            switch (weaponType)
            {
                case 0:
                    AudioClip clip0 = cameraAudio.clips.Find(ac => ac.name == "Hero hit");
                    if (clip0 == null)
                    {
                        clip0 = (AudioClip)Resources.Load(ItemPrefabPaths.HERO_HIT);
                        cameraAudio.clips.Add(clip0);
                    }
                    audio.PlayOneShot(clip0);
                    break;
                case 11:
                    if (!canSlashEnemy)
                    {
                        AudioClip clip11 = cameraAudio.clips.Find(ac => ac.name == "Sword swing");
                        if (clip11 == null)
                        {
                            clip11 = (AudioClip)Resources.Load(ItemPrefabPaths.SWORD_SWING);
                            cameraAudio.clips.Add(clip11);
                        }
                        audio.PlayOneShot(clip11);
                    }
                    else
                    {
                        AudioClip clip = cameraAudio.clips.Find(ac => ac.name == "Sword 3");
                        if (clip == null)
                        {
                            clip = (AudioClip)Resources.Load(ItemPrefabPaths.SWORD3);
                            cameraAudio.clips.Add(clip);
                        }
                        audio.PlayOneShot(clip);
                    }
                    break;
                case 21:
                    if (!canSlashEnemy)
                    {
                        AudioClip clip21 = cameraAudio.clips.Find(ac => ac.name == "Sword swing");
                        if (clip21 == null)
                        {
                            clip21 = (AudioClip)Resources.Load(ItemPrefabPaths.SWORD_SWING);
                            cameraAudio.clips.Add(clip21);
                        }
                        audio.PlayOneShot(clip21);
                    }
                    else
                    {
                        AudioClip clip = cameraAudio.clips.Find(ac => ac.name == "Axe3");
                        if (clip == null)
                        {
                            clip = (AudioClip)Resources.Load(ItemPrefabPaths.AXE3);
                            cameraAudio.clips.Add(clip);
                        }
                        audio.PlayOneShot(clip);
                    }
                    break;
                case 31:
                    if (!canSlashEnemy)
                    {
                        AudioClip clip31 = cameraAudio.clips.Find(ac => ac.name == "Sword swing");
                        if (clip31 == null)
                        {
                            clip31 = (AudioClip)Resources.Load(ItemPrefabPaths.SWORD_SWING);
                            cameraAudio.clips.Add(clip31);
                        }
                        audio.PlayOneShot(clip31);
                    }
                    else
                    {
                        AudioClip clip = cameraAudio.clips.Find(ac => ac.name == "Spear 4");
                        if (clip == null)
                        {
                            clip = (AudioClip)Resources.Load(ItemPrefabPaths.SPEAR4);
                            cameraAudio.clips.Add(clip);
                        }
                        audio.PlayOneShot(clip);
                    }
                    break;
            }
        }
    }
    /// <summary>
    /// The two-hand players cover codes 0, 12, 22 and 32 only, so one-handed codes play nothing
    /// through them.
    /// </summary>
    void PlayTwoHand1()
    {
        if (cameraAudio.soundEffectsON)
        {
            switch (weaponType)
            {
                case 0:
                    AudioClip clip0 = cameraAudio.clips.Find(ac => ac.name == "Hero hit");
                    if (clip0 == null)
                    {
                        clip0 = (AudioClip)Resources.Load(ItemPrefabPaths.HERO_HIT);
                        cameraAudio.clips.Add(clip0);
                    }
                    audio.PlayOneShot(clip0);
                    break;
                case 12:
                    if (!canSlashEnemy)
                    {
                        AudioClip clip12 = cameraAudio.clips.Find(ac => ac.name == "Sword swing");
                        if (clip12 == null)
                        {
                            clip12 = (AudioClip)Resources.Load(ItemPrefabPaths.SWORD_SWING);
                            cameraAudio.clips.Add(clip12);
                        }
                        audio.PlayOneShot(clip12);
                    }
                    else
                    {
                        AudioClip clip = cameraAudio.clips.Find(ac => ac.name == "Sword 4");
                        if (clip == null)
                        {
                            clip = (AudioClip)Resources.Load(ItemPrefabPaths.SWORD4);
                            cameraAudio.clips.Add(clip);
                        }
                        audio.PlayOneShot(clip);
                    }
                    break;
                case 22:
                    if (!canSlashEnemy)
                    {
                        AudioClip clip22 = cameraAudio.clips.Find(ac => ac.name == "Sword swing");
                        if (clip22 == null)
                        {
                            clip22 = (AudioClip)Resources.Load(ItemPrefabPaths.SWORD_SWING);
                            cameraAudio.clips.Add(clip22);
                        }
                        audio.PlayOneShot(clip22);
                    }
                    else
                    {
                        AudioClip clip = cameraAudio.clips.Find(ac => ac.name == "Axe4");
                        if (clip == null)
                        {
                            clip = (AudioClip)Resources.Load(ItemPrefabPaths.AXE4);
                            cameraAudio.clips.Add(clip);
                        }
                        audio.PlayOneShot(clip);
                    }
                    break;
                case 32:
                    if (!canSlashEnemy)
                    {
                        AudioClip clip32 = cameraAudio.clips.Find(ac => ac.name == "Sword swing");
                        if (clip32 == null)
                        {
                            clip32 = (AudioClip)Resources.Load(ItemPrefabPaths.SWORD_SWING);
                            cameraAudio.clips.Add(clip32);
                        }
                        audio.PlayOneShot(clip32);
                    }
                    else
                    {
                        AudioClip clip = cameraAudio.clips.Find(ac => ac.name == "Spear 1");
                        if (clip == null)
                        {
                            clip = (AudioClip)Resources.Load(ItemPrefabPaths.SPEAR1);
                            cameraAudio.clips.Add(clip);
                        }
                        audio.PlayOneShot(clip);
                    }
                    break;
            }
        }
    }
    /// <summary>
    /// Second two-hand variant; its code 22 impact shares the "Axe1" clip with the code 21 branch
    /// of PlayOneHand1.
    /// </summary>
    void PlayTwoHand2()
    {
        if (cameraAudio.soundEffectsON)
        {
            switch (weaponType)
            {
                case 0:
                    AudioClip clip0 = cameraAudio.clips.Find(ac => ac.name == "Hero hit");
                    if (clip0 == null)
                    {
                        clip0 = (AudioClip)Resources.Load(ItemPrefabPaths.HERO_HIT);
                        cameraAudio.clips.Add(clip0);
                    }
                    audio.PlayOneShot(clip0);
                    break;
                case 12:
                    if (!canSlashEnemy)
                    {
                        AudioClip clip12 = cameraAudio.clips.Find(ac => ac.name == "Sword swing");
                        if (clip12 == null)
                        {
                            clip12 = (AudioClip)Resources.Load(ItemPrefabPaths.SWORD_SWING);
                            cameraAudio.clips.Add(clip12);
                        }
                        audio.PlayOneShot(clip12);
                    }
                    else
                    {
                        AudioClip clip = cameraAudio.clips.Find(ac => ac.name == "Sword body hit");
                        if (clip == null)
                        {
                            clip = (AudioClip)Resources.Load(ItemPrefabPaths.SWORD_BODY_HIT);
                            cameraAudio.clips.Add(clip);
                        }
                        audio.PlayOneShot(clip);
                    }
                    break;
                case 22:
                    if (!canSlashEnemy)
                    {
                        AudioClip clip22 = cameraAudio.clips.Find(ac => ac.name == "Sword swing");
                        if (clip22 == null)
                        {
                            clip22 = (AudioClip)Resources.Load(ItemPrefabPaths.SWORD_SWING);
                            cameraAudio.clips.Add(clip22);
                        }
                        audio.PlayOneShot(clip22);
                    }
                    else
                    {
                        AudioClip clip = cameraAudio.clips.Find(ac => ac.name == "Axe1");
                        if (clip == null)
                        {
                            clip = (AudioClip)Resources.Load(ItemPrefabPaths.AXE1);
                            cameraAudio.clips.Add(clip);
                        }
                        audio.PlayOneShot(clip);
                    }
                    break;
                case 32:
                    if (!canSlashEnemy)
                    {
                        AudioClip clip32 = cameraAudio.clips.Find(ac => ac.name == "Sword swing");
                        if (clip32 == null)
                        {
                            clip32 = (AudioClip)Resources.Load(ItemPrefabPaths.SWORD_SWING);
                            cameraAudio.clips.Add(clip32);
                        }
                        audio.PlayOneShot(clip32);
                    }
                    else
                    {
                        AudioClip clip = cameraAudio.clips.Find(ac => ac.name == "Spear 3");
                        if (clip == null)
                        {
                            clip = (AudioClip)Resources.Load(ItemPrefabPaths.SPEAR3);
                            cameraAudio.clips.Add(clip);
                        }
                        audio.PlayOneShot(clip);
                    }
                    break;
            }
        }
    }


    /// <summary>
    /// Reports the public animationPlaying flag, which is written from outside this class.
    /// </summary>
    public bool GetAnimationPlaying()
    {
        return animationPlaying;
    }
    /// <summary>
    /// Despite its name, this only sets canSlashEnemy, the flag that allows melee damage and
    /// selects impact sounds.
    /// </summary>
    public void CanAnimationPlaying(bool canEnemy)
    {
        canSlashEnemy = canEnemy;
    }
    /// <summary>
    /// True only when the list has a front entry and HeroCollision reports it within fight range.
    /// An empty list gives false.
    /// </summary>
    public bool inCollisionWithEnemy()
    {
        bool incollision = false;
        if (listOfEnemies != null && listOfEnemies.Count != 0)
        {
            incollision = hCollision.CloseToFight(listOfEnemies[0]);
        }
        return incollision;
    }
    /// <summary>
    /// Hides the previous projector, selects one of three lazily instantiated projectors by combo
    /// number, places it at the "projector" child and shows it for half a second. Combos 41 and 43
    /// load the same prefab but keep separate instances. Any other number reuses whichever
    /// projector was selected last.
    /// </summary>
    void SetProjector(int comboNum)
    {
        if (projector != null)
        {
            projector.SetActive(false);
        }
        switch (comboNum)
        {
            case 41:

                if (projector1 == null)
                {
                    projector1 = (GameObject)Instantiate(Resources.Load("Extra/projector"));
                }
                projector = projector1;
                break;
            case 42:

                if (projector2 == null)
                {
                    projector2 = (GameObject)Instantiate(Resources.Load("Extra/projector1"));
                }
                projector = projector2;
                break;
            case 43:
                if (projector3 == null)
                {
                    projector3 = (GameObject)Instantiate(Resources.Load("Extra/projector"));
                }
                projector = projector3;
                break;

        }
        projector.transform.position = new Vector3(projectorPosition.position.x, projectorPosition.position.y, projectorPosition.position.z);  
        projector.SetActive(true);

        // Cancelling first leaves at most one reset pending. A new combo within half a second
        // therefore stays visible a full 0.5 s instead of being hidden by the earlier timer.
        CancelInvoke("ResetProjector");
        Invoke("ResetProjector", .5f);
    }
    /// <summary>
    /// Hides whichever projector is selected at the moment the timer fires.
    /// </summary>
    void ResetProjector()
    {
        projector.SetActive(false);
    }
    /// <summary>
    /// The weapon trail is turned off on every call, but the spell only starts when HeroController
    /// is not mid-animation. The camera then leaves fight mode, the hero faces the front enemy if
    /// it is alive, and HeroController gets the skill id and Fight(12). The spell is cast even when
    /// the list is empty.
    /// </summary>
    public void CastSpell(int id)
    {
        eventAnim.DeActivateWeaponTrail();
        if (!heroController.animationPlaying)
        {
            fCamera.SetFightStart(false);
            if (listOfEnemies.Count > 0)
            {
                
                // Only this one destroyed front entry is removed, and the hero keeps its current
                // facing for this cast.
                if (listOfEnemies[0] == null)
                {
                    listOfEnemies.RemoveAt(0);
                }
                else
                {
                    Transform targetTrans = listOfEnemies[0].transform;
                    LookAtY(targetTrans.position);
                }
            }
            heroController.skillID = id;
            heroController.Fight(12);
        }
    }
    /// <summary>
    /// Disabling the controller component stops Unity from calling its update methods from then on.
    /// </summary>
    public void DeathAnim()
    {
        heroController.enabled = false;
    }
    /// <summary>
    /// Sends HeroController the unit direction from the hero to the given point, including any
    /// height difference. A point at the hero's own position gives a zero vector, because Normalize
    /// zeroes vectors too short to scale. Example: hero at (0,0,0) and point (3,0,4) give
    /// (0.6,0,0.8).
    /// </summary>
    public void LookAtY(Vector3 targetTrans)
    {
        Vector3 tmpv3 = (targetTrans - transform.position);
        tmpv3.Normalize();

        if (heroController != null)
        {
            heroController.setDir(tmpv3);
        }
    }
}
