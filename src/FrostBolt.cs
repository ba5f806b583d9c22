/*
 * Homing frost projectile. Awake configures the skill, hands the damage to FrostBoltCollision and
 * hides the Effect template. Update steers toward the enemy given by SetEnemyName until
 * FrostBoltCollision calls HitEnemy. After the hit a timer runs for timeTrial1 seconds. The skill
 * is then deactivated through Skills, the enemy's frost effect is turned off if the enemy still
 * exists, and the bolt is destroyed.
 */
using System;

using UnityEngine;

public class FrostBolt : SkillBasic
{
    public int damage = 20;

    public float timeTrial1 = 3.6f;

    private GameObject Enemy;

    private GameObject newEffect;

    /// <summary>
    /// Hidden template for the hit effect; HitEnemy clones it instead of showing it.
    /// </summary>
    private GameObject efekatMagije;

    private bool hitEnemy;

    private float damageTimer = 3f;

    private float delayTime;

    private float timeActive;

    private bool onlyOnce;

    private void Awake()
    {
        this.SetUp();
        // Must happen before any trigger, because FrostBoltCollision holds damage 0 until
        // SetDamage is called.
        this.transform.GetComponent<FrostBoltCollision>().SetDamage(this.damage);
        this.efekatMagije = this.transform.FindChild("Effect").gameObject;
        this.efekatMagije.SetActive(false);
    }

    public void SetUp()
    {
        this.id = 3;
        this.nameOfSkill = "FrostBolt";
        this.timeTrial = this.timeTrial1;
        this.manaCost = SkillsConstants.FROSTBOLT_MANA_COST;
        this.price = SkillsConstants.FROSTBOLT;
        // Buyable only from level 4 onward. This expects an object tagged GameCoordinator that
        // carries a gameManager.
        if (GameObject.FindGameObjectWithTag("GameCoordinator").GetComponent<gameManager>().levelNum >= 4)
        {
            this.canBuy = true;
        }
        else
        {
            this.canBuy = false;
        }
    }

    public void RunSkill()
    {
        this.skillInProgress = true;
        this.PayWithMana();
    }

    public void HitEnemy(GameObject goPos)
    {
        this.Enemy = goPos;
        // The clone has its own 6-second destroy timer, so it is not removed together with the
        // bolt.
        this.newEffect = (GameObject)UnityEngine.Object.Instantiate(this.efekatMagije, goPos.transform.position, Quaternion.identity);
        this.newEffect.SetActive(true);
        UnityEngine.Object.Destroy(this.newEffect, 6f);
        this.hitEnemy = true;
    }

    public void StopSkill()
    {
        this.skillInProgress = false;
    }

    public void SetEnemyName(GameObject tEnemy)
    {
        this.Enemy = tEnemy;
    }

    private void Update()
    {
        if (!this.hitEnemy)
        {
            // With no enemy set, the bolt stays where it is.
            if (this.Enemy != null)
            {

                Transform targetPoint = this.Enemy.transform.FindChild("MagicTargetPoint");

                this.transform.LookAt(targetPoint);
                // After LookAt, local forward points at the target, so this moves 10 units per
                // second straight toward it.
                base.gameObject.transform.Translate((Vector3.forward * 10f * Time.deltaTime));
            }
        }
        else
        {
            this.damageTimer = Time.time;
            // The first check passes on the first frame after the hit and arms the delay; the next
            // one, timeTrial1 later, ends the skill.
            if (this.SkillTimeTrial())
            {
                if (this.onlyOnce)
                {
                    Camera.main.transform.GetComponent<Skills>().ActivateSkill(this.id, false);
                    // Unity's overloaded comparison treats a destroyed enemy as null, so a target
                    // that was removed meanwhile is skipped.
                    if (this.Enemy != null)
                    {
                        this.Enemy.GetComponent<UnitStat>().FrostBoltEffectOff();
                    }
                    UnityEngine.Object.Destroy(base.gameObject);
                }
                else
                {
                    this.onlyOnce = true;
                }
            }
        }
    }

    private bool SkillTimeTrial()
    {
        if (this.damageTimer > this.delayTime)
        {
            this.delayTime = Time.time + this.timeTrial1;
            return true;
        }
        return false;
    }
}
