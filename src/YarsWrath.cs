/*
 * Homing projectile for YarsWrath. After SetEnemyName, each Update turns toward the enemy's
 * MagicTargetPoint and moves 10 units per second along the new forward direction. Damage,
 * deactivation and impact effects come from YarsWrathCollision, which reads yarWrathDamage here.
 */
using UnityEngine;

public class YarsWrath : SkillBasic
{
    public float timeTrial1 = 2f;

    public int yarWrathDamage = 40;

    private GameObject enemyGO;

    private Transform targetPoint;

    public void SetUp()
    {
        this.id = 5;
        this.nameOfSkill = "YarsWrath";
        this.timeTrial = this.timeTrial1;
        this.manaCost = SkillsConstants.YARSWRATH_MANA_COST;
        this.price = SkillsConstants.YARSWRATH;
        this.canBuy = false;
    }

    public void SetEnemyName(GameObject tEnemy)
    {
        this.enemyGO = tEnemy;
    }

    public void RunSkill()
    {
        this.skillInProgress = true;
        this.PayWithMana();
    }

    private void Start()
    {
        this.SetUp();
    }

    public void StopSkill()
    {
        this.skillInProgress = false;
    }

    private void Update()
    {
        // Without an enemy the projectile stays in place.
        if (this.enemyGO != null)
        {
            this.targetPoint = this.enemyGO.transform.FindChild("MagicTargetPoint");
            base.transform.LookAt(this.targetPoint);
            base.gameObject.transform.Translate((Vector3.forward * 10f * Time.deltaTime));
        }
    }
}
