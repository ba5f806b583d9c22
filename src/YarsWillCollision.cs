/*
 * YarsWill projectile that lives at most 4 seconds. On its first trigger with a collider named
 * MagicTargetPoint, it deals the amount set through Damage to that collider's root UnitStat and
 * destroys itself.
 */
using System;

public class YarsWillCollision : UnityEngine.MonoBehaviour
{
    private bool hitEnemy;

    private int damage;

    private void OnTriggerEnter(UnityEngine.Collider collision)
    {
        if (!this.hitEnemy && collision.transform.name == "MagicTargetPoint" && collision.transform.name != "ViewEnemy")
        {
            this.hitEnemy = true;
            // Freezes rotation on the root's rigidbody, not this object's.
            this.transform.root.rigidbody.freezeRotation = true;
            collision.transform.root.GetComponent<UnitStat>().DamageFromAttacker(this.damage);
            UnityEngine.Object.Destroy(base.gameObject);
        }
    }

    private void Start()
    {
        UnityEngine.Object.Destroy(base.gameObject, 4f);
    }

    public void Damage(int damageNum)
    {
        this.damage = damageNum;
    }
}
