/*
 * Child trigger that flags its enemy as fighting when a Hero-tagged collider enters and stops
 * movement through the root's enemyActCtrl; the flag clears when the hero's FightCollider leaves
 * or when SetDead latches death.
 */
using UnityEngine;

public class EnemyCollision : MonoBehaviour {

    public bool fight;
    private bool dead = false;
    private enemyActCtrl eAC;

    void Awake()
    {
     
        eAC = transform.root.GetComponent<enemyActCtrl>();
    }

    void OnTriggerEnter(Collider other)
    {
        if (!dead && other.transform.tag == "Hero")
        {
            fight = true;
            eAC.SetNoMovement();
        }
     
        
    }

    public bool StopCharAndFight()
    {
        return fight;
    }

    void OnTriggerExit(Collider other)
    {

        // Exit needs the root's tag and the FightCollider name, while enter checks only the
        // entering object's own tag.
        if (other.transform.root.tag == "Hero" && other.transform.name == "FightCollider")
        {
                fight = false;
        }

    }

    public void SetDead()
    {
        dead = true;
        fight = false;
    }

    public bool GetInFight()
    {
        return fight;
    }

    public bool ReturnDead()
    {
        return dead;
    }

}
