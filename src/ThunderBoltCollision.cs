/*
 * On touching any collider whose root is tagged Enemy, freezes rotation, deactivates the skill by
 * its SkillCollect id, deals the Thunderbolt damage and destroys the bolt.
 */
using System;

public class ThunderBoltCollision : UnityEngine.MonoBehaviour
{
    private void OnTriggerEnter(UnityEngine.Collider collision)
    {
        if (collision.transform.root.tag == "Enemy")
        {
            // Needs a Rigidbody on this object.
            this.transform.rigidbody.freezeRotation = true;
            int id = this.transform.GetComponent<SkillCollect>().GetId();
            int thunderDamage = this.transform.GetComponent<Thunderbolt>().thunderDamage;
            UnityEngine.GameObject.FindGameObjectWithTag("MainCamera").GetComponent<Skills>().ActivateSkill(id, false);
            collision.transform.root.GetComponent<UnitStat>().DamageFromThunderbolt(thunderDamage);
            UnityEngine.Object.Destroy(base.gameObject);
        }
    }
}
