/*
 * Summoned caster that attacks the first enemy in the hero's list. Update plays two animations
 * chosen at random, and YarsWillAnim forwards Fire1 and Fire2 from the animated child to this root
 * component. Fire1 launches a magicSpell1 projectile that carries the damage into
 * YarsWillCollision. Fire2 turns toward the enemy, spawns magicSpell2 and applies the damage
 * directly. Once RunSkill marks the skill in progress, a two-tick countdown deactivates it through
 * Skills and destroys the object.
 */
using System;
using System.Collections;

using UnityEngine;

public class YarsWill : SkillBasic
{
    /// <summary>
    /// Spawn point for magicSpell1 projectiles; it is turned to face the target before each shot.
    /// </summary>
    public GameObject YarsWillShootingPoint1;

    public Rigidbody magicSpell1;

    public Rigidbody magicSpell2;

    public int damage = 25;

    /// <summary>
    /// Lifetime after the first counted tick: 40 seconds by default.
    /// </summary>
    public float timeTrial1 = 40f;

    private Skills skills;

    private Transform animTrans;

    private float damageTimer = 3f;

    private float delayTime;

    private float timeActive;

    private bool onlyOnce;

    private void Start()
    {
        this.SetUp();
        this.animTrans = this.transform.FindChild("Mag Magija");
    }

    public void SetUp()
    {
        this.id = 10;
        this.nameOfSkill = "YarsWill";
        this.timeTrial = this.timeTrial1;
        this.manaCost = SkillsConstants.YARSWILL_MANA_COST;
        this.price = SkillsConstants.YARSWILL;
        this.canBuy = false;
        // Cached here, so Update relies on SetUp having run first, which Start ensures.
        this.skills = Camera.main.GetComponent<Skills>();
    }

    public void Fire1()
    {
        ArrayList listOfEnemies = HelpFunctions.ReturnHeroFromGSave().GetComponent<HeroInit>().GetListOfEnemies();
        if (listOfEnemies.Count > 0)
        {
            GameObject enemy = (GameObject)listOfEnemies[0];
            this.YarsWillShootingPoint1.transform.LookAt(enemy.transform.FindChild("MagicTargetPoint").transform);
            // Offset from the shooting point to the target, not normalized.
            Vector3 a = enemy.transform.FindChild("MagicTargetPoint").transform.position - this.YarsWillShootingPoint1.transform.position;
            Rigidbody rigidbody = (UnityEngine.Object.Instantiate(this.magicSpell1, this.YarsWillShootingPoint1.transform.position, Quaternion.identity) as Rigidbody);
            rigidbody.GetComponent<YarsWillCollision>().Damage(this.damage);
            // The clone has identity rotation, so TransformDirection leaves the vector unchanged.
            // Speed grows with distance and frame time: a 10-unit offset at deltaTime 0.02 gives
            // 10*30*0.02 = 6 units per second.
            rigidbody.velocity = rigidbody.transform.TransformDirection(a * 30f * Time.deltaTime);
        }
    }

    public void Fire2()
    {
        ArrayList listOfEnemies = HelpFunctions.ReturnHeroFromGSave().GetComponent<HeroInit>().GetListOfEnemies();
        if (listOfEnemies.Count > 0)
        {
            GameObject gameObject = (GameObject)listOfEnemies[0];
            Vector3 from = gameObject.transform.position - base.transform.position;
            Vector3 forward = base.transform.forward;
            // Vector3.Angle is unsigned (0 to 180), so the turn always goes the same way around
            // the axis.
            float angle = Vector3.Angle(from, forward);
            base.transform.RotateAround(Vector3.up, angle);
            GameObject gameObject2 = UnityEngine.Object.Instantiate(this.magicSpell2, gameObject.transform.position, Quaternion.identity) as GameObject;
            // Damage lands at once, independent of the spawned effect.
            gameObject.GetComponent<UnitStat>().DamageFromAttacker(this.damage);
        }
    }

    public void RunSkill()
    {
        this.skillInProgress = true;
        this.PayWithMana();
    }

    public void StopSkill()
    {
        this.skillInProgress = false;
    }

    private void Update()
    {
        this.damageTimer = Time.time;
        // A new clip is queued only when nothing is playing. When RandomBool is true YarsWill1
        // plays, otherwise YarsWill2. Each plays once, and the sound setting is set to match.
        if (!this.animTrans.animation.isPlaying && this.RandomBool())
        {
            this.animTrans.animation.CrossFadeQueued("YarsWill1");
            this.animTrans.animation["YarsWill1"].wrapMode = WrapMode.Once;
            this.skills.SetYarsWillSound(true);
        }
        else if (!this.animTrans.animation.isPlaying)
        {
            this.animTrans.animation.CrossFadeQueued("YarsWill2");
            this.animTrans.animation["YarsWill2"].wrapMode = WrapMode.Once;
            this.skills.SetYarsWillSound(false);
        }
        if (this.skillInProgress && this.SkillTimeTrial())
        {
            if (this.onlyOnce)
            {
                Camera.main.GetComponent<Skills>().ActivateSkill(this.id, false);
                UnityEngine.Object.Destroy(base.gameObject);
            }
            else
            {
                this.onlyOnce = true;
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

    private bool RandomBool()
    {
        // Range with int arguments excludes 100, so values run 1 to 99. Only 49 of those 99 are
        // even, making true slightly less likely than false.
        return UnityEngine.Random.Range(1, 100) % 2 == 0;
    }
}
