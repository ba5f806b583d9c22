/*
 * Tracks health of the dragon boss and applies hits, arrow effects, freezing and death. Freeze and
 * unfreeze switch on enemyID, which SetBurstPoint reads from enemyPrefabSave. Freezing stops the
 * animation, disables LohNesInit, the controller and the motor, and swaps the WaterDragon skin to
 * a material built from the Extra/Led resource; FrostBoltEffectOff restores the saved skin and
 * re-enables them. An ice arrow unfreezes after four seconds, and a poison arrow adds a ticking
 * coroutine that StopPoisonEffect ends after three. At zero health Death plays the kill animations
 * and frees the hero.
 */
using UnityEngine;
using System.Collections;

public class UnitStatLohNes : Stats
{

    private bool                            dead;
    private bool                            nowHited = false;
    private int                             arrowHitCounter = 0;
    private int                             characterBurstPoint = 0;
    private GameObject                      enemyBlood;
    private GameObject                      arrow_FireEffect;
    private GameObject                      arrow_Poisonffect;
    private int                             enemyID;
    private int                             QuantityHP = 0;
    /// <summary>
    /// Skin material saved by FrostBoltEffectOn. FrostBoltEffectOff rebuilds the skin from it, so a
    /// freeze must come before any unfreeze.
    /// </summary>
    private Material                        oldSkinedMat;
    private bool                            iceArrow = false;
    private bool                            fireArrow = false;
    private bool                            poisonArrow = false;
    private bool                            frozen = false;

    /// <summary>
    /// Loaded from Resources on the first freeze only; its shader and texture are cached in the two
    /// fields below.
    /// </summary>
    private Material frostMaterial;
    private Shader shade;
    private Texture tex;

    #region set

    public void SetBurstPoint(int arrowBurst)
    {
        characterBurstPoint = arrowBurst;
        // Also caches enemyID, which the frost methods switch on, so this must run before a freeze
        // can act.
        enemyID = transform.GetComponent<enemyPrefabSave>().getEID();
    }

    public void SetStrength(int AStrength)
    {
        Strength = AStrength;
    }

    public void SetDexterity(int ADexterity)
    {
        Dexterity = ADexterity;
    }

    public void SetVitality(int AVitality)
    {
        Vitality = AVitality;
    }

    public void SetAstralEnergy(int AAstralEnergy)
    {
        AstralEnergy = AAstralEnergy;
    }
    #endregion

    #region get

    public int GetMaxAstralPoints()
    {
        return MaxAstralPoints;
    }

    public int GetMaxVitalityPoints()
    {
        return MaxVitalityPoints;
    }

    #endregion
    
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

    public void KillInstantly() {
        VitalityPoints = 0;
        Death();
    }

    public void FrostBoltEffectOn(bool bowOrNot)
    {
        // Read by UnFreezeEnemy. True marks an arrow freeze; false makes the unfreeze also reverse
        // and remove the separate ice effect.
        iceArrow = bowOrNot;
        if (frostMaterial == null)
        {
            frostMaterial = (Material)Resources.Load("Extra/Led");
            shade = frostMaterial.shader;
            tex = frostMaterial.mainTexture;
        }
        switch (enemyID)
        {
            case (int)enemyPrefabSave.ID.LOHNES: {
                transform.GetComponent<LohNesInit>().enabled = false;
                FreezeEnemy();
                SkinnedMeshRenderer talk = transform.FindChild("WaterDragon").GetComponent<SkinnedMeshRenderer>();
                // The current material is saved before FrostBoltMat replaces it, so the unfreeze
                // can rebuild it.
                if (!frozen)
                {
                    oldSkinedMat = talk.material;
                }
                frozen = true;
                FrostBoltMat(talk, shade, tex);
                }
                break;
        }
    }

    private void FreezeEnemy() {
        animation.Stop();
        transform.GetComponent<enemyActCtrl>().enabled = false;
        transform.GetComponent<enemyMotor>().enabled = false;
    }
    
    public void FrostBoltEffectOff()
    {
        switch (enemyID)
        {
            case (int)enemyPrefabSave.ID.LOHNES: {
                if (!dead)
                {
                    transform.GetComponent<LohNesInit>().enabled = true;
                    UnFreezeEnemy();
                }
                SkinnedMeshRenderer talk = transform.FindChild("WaterDragon").GetComponent<SkinnedMeshRenderer>();
                FrostBoltMat(talk, oldSkinedMat.shader, oldSkinedMat.mainTexture);
                frozen = false;
                }
                break;
        }
    }

    public void UnFreezeEnemy() {
        animation.Stop();
        transform.position = new Vector3(transform.position.x, transform.position.y + 0.2f, transform.position.z);
        transform.GetComponent<enemyActCtrl>().enabled = true;
        transform.GetComponent<enemyMotor>().enabled = true;

        if (!iceArrow)
        {
            // Finds the child Ledenice under the object named Effect(Clone), plays its frosting
            // clip backwards at double speed and destroys that effect's root after 2 seconds.
            Transform iceEffect = GameObject.Find("Effect(Clone)").transform.FindChild("Ledenice");
            iceEffect.animation["frosting"].speed = -2;
            iceEffect.animation.Play("frosting");
            Destroy(iceEffect.root.gameObject, 2);
        }
    }

    /// <summary>
    /// Replaces the single skin material with one built only from the given shader and main
    /// texture; other properties of the old material are lost.
    /// </summary>
    void FrostBoltMat(SkinnedMeshRenderer skinRenderer, Shader shade, Texture tex)
    {
        //Create a new Material that will be used to create new materials
        Material newMaterial = new Material(shade);

        newMaterial.mainTexture = tex;

        skinRenderer.material = newMaterial;

    }

    /// <summary>
    /// Keeps the first material and adds the frost material as a second one, so the renderer ends
    /// with exactly two materials.
    /// </summary>
    void FrostBoltMatTigers(SkinnedMeshRenderer skinRenderer, Shader shade, Texture tex)
    {
       
        Material newMaterial = new Material(shade);

        newMaterial.mainTexture = tex;

        Material[] materials = new Material[2];
        materials[0] = skinRenderer.materials[0];
        materials[1] = newMaterial;

        skinRenderer.materials = materials;
    }



    public void DamageFromAttacker(int AttackerAttack)
    {
        // Same formula as the hero's, but only a positive result is subtracted. Attack 8 against
        // armour 30 gives 8 - 8.8 = -0.8 and leaves health unchanged.
        double HP = AttackerAttack + AttackerAttack * (AttackerAttack - ArmorRating) * 0.05;
        if (HP > 0)
        {
            VitalityPoints = (int)(VitalityPoints - HP);
        }

        // The hit effect is created once under MagicTargetPoint and reused after that; every hit
        // schedules HideEnemyBlood two seconds later.
        if (enemyBlood == null)
        {
            enemyBlood = Instantiate(Resources.Load("Prefabs/Hit enemy"), transform.FindChild("MagicTargetPoint").position, Quaternion.identity) as GameObject;
            enemyBlood.transform.parent = transform.FindChild("MagicTargetPoint");
        }
        else
        {
            enemyBlood.SetActive(true);
        }
        Invoke("HideEnemyBlood", 2.0f);
        Death();
    }

    void HideEnemyBlood()
    {
        enemyBlood.SetActive(false);
    }
   
    public void IceArrowEffect(int damage) {

        arrowHitCounter++;
        iceArrow = true;
        // Passing true marks an arrow freeze, so the unfreeze scheduled four seconds later skips
        // the spell's ice effect cleanup.
        FrostBoltEffectOn(true);
        CancelInvoke("FrostBoltEffectOff");
        Invoke("FrostBoltEffectOff", 4.0f);
        DamageFromAttacker(damage);
        arrowHitCounter = 15;
        GameObject iceHit = (GameObject)Instantiate(Resources.Load(ItemPrefabPaths.ARROW_ICE_HIT), transform.FindChild("MagicTargetPoint").position, Quaternion.identity);
        Destroy(iceHit,1.5f);
        CheckArrowCounter();
        Death();  
    }
    public void PoisonArrowEffect(int damage)
    {

        arrowHitCounter++;
        DamageFromAttacker(damage);
        // The flag is set before the coroutine starts because the coroutine's loop checks it;
        // StopPoisonEffect clears it after three seconds.
        poisonArrow = true;
        arrowHitCounter = 15;

        if (arrow_Poisonffect == null)
        {
            arrow_Poisonffect = Instantiate(Resources.Load(ItemPrefabPaths.ARROW_POISON_HIT), transform.FindChild("MagicTargetPoint").position, Quaternion.identity) as GameObject;
            arrow_Poisonffect.transform.parent = transform.FindChild("MagicTargetPoint");
        }
        else
        {
            arrow_Poisonffect.SetActive(true);
        }
        
        CancelInvoke("StopPoisonEffect");
        Invoke("StopPoisonEffect", 3.0f);

        StopCoroutine("PoisonArrowEffectDamage");
        StartCoroutine("PoisonArrowEffectDamage");
        CheckArrowCounter();
        CheckArrowCounter();
        Death();
    }

    /// <summary>
    /// Deals 4 through the armour formula every half second until StopFireEffect clears fireArrow.
    /// </summary>
    IEnumerator FireArrowEffectDamage()
    {
        while (fireArrow)
        {
            DamageFromAttacker(4);
            yield return new WaitForSeconds(0.5f);
        }
    }

    void StopFireEffect()
    {
        fireArrow = false;
        Destroy(arrow_FireEffect);
    }

    /// <summary>
    /// The first tick is immediate and then one follows every 0.8 seconds, so ticks at 0, 0.8, 1.6
    /// and 2.4 seconds fall before the stop at 3. Each tick goes through the armour formula: with
    /// armour 0 a tick deals 5 + 1.25 = 6 after truncation, and armour of 25 or more makes it 0.
    /// </summary>
    IEnumerator PoisonArrowEffectDamage()
    {
        while (poisonArrow)
        {
            DamageFromAttacker(5);
            yield return new WaitForSeconds(0.8f);
        }
    }

    void StopPoisonEffect()
    {
        poisonArrow = false;
        Destroy(arrow_Poisonffect);
    }

    void CheckArrowCounter()
    {
        if (characterBurstPoint <= arrowHitCounter)
        {
            switch (enemyID)
            {
                case (int)enemyPrefabSave.ID.LOHNES:
                    transform.GetComponent<LohNesInit>();
                    break;
            }
        }
    }

   

    public void DamageFromThunderbolt(int magicDamage) {
        VitalityPoints = VitalityPoints - magicDamage;
        Death();
    }

    public void SetFromLoadGame(int astralPoint, int vitalityPoint) {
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
            // Everything below runs once per death: the kamenje kill animation under the same root
            // and the Death clip, held on its last frame by ClampForever; then it unmutes the main
            // camera's audio, marks the dragon dead, disables FightCollider and has the hero's
            // HeroCollision release it.
            if (!dead)
            {
                Transform kam = transform.root.FindChild("kamenje");
                kam.animation.Play("ubijanjeAzdaje");
                animation.Play("Death");
                animation.wrapMode = WrapMode.ClampForever;
                AudioSource soundSource = Camera.main.transform
                    .GetComponent<AudioSource>();
                soundSource.mute = false;
                dead = true;
                EnemyCollision zombieCollision = transform
                    .GetComponentInChildren<EnemyCollision>();
                if (zombieCollision != null)
                {
                    zombieCollision.SetDead();
                }
                transform.FindChild("FightCollider").gameObject.SetActive(false);
                GameObject.FindGameObjectWithTag("Hero")
                    .GetComponentInChildren<HeroCollision>()
                    .FreeHeroWhenDead(gameObject);
            }
        }
        else if (dead)
        {
            // Health above zero on a later call clears the flag again.
            dead = false;
        }
    }

    public void Kill()
    {
        transform.GetComponent<InstantiateCollOnGround>().CreateOnGround();
    }
}
