/*
 * When the hammer's trigger touches the root of an enemy, other than through a collider named
 * ViewEnemy, it kills that enemy instantly; touching terrain does no damage. Either way, the skill
 * with the id from SkillCollect is deactivated in Skills and the hammer's whole root object is
 * destroyed 0.8 seconds later. Other colliders are ignored.
 */
using UnityEngine;

public class HammerCollision : MonoBehaviour
{

    #region Triggers



    void OnTriggerEnter(Collider collision)
    {
        if (collision.transform.root.tag == "Enemy" && collision.transform.name != "ViewEnemy")
        {
            collision.transform.root.GetComponent<UnitStat>().KillInstantly();
            int id = transform.root.GetComponent<SkillCollect>().GetId();
            Camera.main.transform.GetComponent<Skills>().ActivateSkill(id, false);
            Destroy(gameObject.transform.root.gameObject, 0.8f);
        }
        else if (collision.transform.tag == "Teren")
        {
            int id = transform.root.GetComponent<SkillCollect>().GetId();
            Camera.main.transform.GetComponent<Skills>().ActivateSkill(id, false);
            Destroy(gameObject.transform.root.gameObject, 0.8f);
        }

    }
    void DeactivateSpell()
    {
    }

    #endregion Triggers
}
