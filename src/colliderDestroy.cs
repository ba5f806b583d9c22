/*
 * On level 7, DestroyMe plays the "raspad" animation on this object. It then either hands off to
 * InstantiateCollOnGround.CreateOnGround or removes the object shortly after.
 */
using System;
using UnityEngine;

public class colliderDestroy : MonoBehaviour
{
    private gameManager gManager;

    private GameObject hero;

    private int levelNum;

    public bool thisBarrelHasFire;

    private bool instantiateMap;

    private void Awake()
    {
        this.levelNum = GameObject.FindGameObjectWithTag("GameCoordinator").GetComponent<gameManager>().levelNum;
        this.hero = GameObject.FindGameObjectWithTag("Hero");
    }

    public void DestroyMe()
    {
        int num = this.levelNum;
        // On every other level DestroyMe does nothing.
        if (num == 7)
        {
            // instantiateMap turns repeated calls into no-ops, so only the first call animates and
            // spawns or destroys.
            if (!this.instantiateMap)
            {
                base.animation.CrossFade("raspad");
                // Objects with the fire flag are not destroyed here; the others disappear 0.3
                // seconds later.
                if (this.thisBarrelHasFire)
                {
                    base.transform.GetComponent<InstantiateCollOnGround>().CreateOnGround();
                }
                else
                {
                    UnityEngine.Object.Destroy(base.gameObject, 0.3f);
                }
                this.instantiateMap = true;
            }
        }
    }
}
