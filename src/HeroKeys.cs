/*
 * Keeps the hero's item and progress flags (keyLevel1, ringLVL3, kamilica, book, killedEnemies,
 * orcsLetter) as public booleans. Other scripts set, clear and query them through the paired
 * methods.
 */
using UnityEngine;

public class HeroKeys : MonoBehaviour {

    public bool keyLevel1, ringLVL3, kamilica;
    public bool book;
    public bool killedEnemies, orcsLetter;

    /// <summary>
    /// Sets the flag and also deactivates the scene object named "knjiga1" if GameObject.Find
    /// locates an active one. SetBookFalse only clears the flag and does not show the object again.
    /// </summary>
    public void SetBookTrue()
    {
        this.book = true;
        GameObject aa = GameObject.Find("knjiga1");
        if (aa != null)
        {
            aa.SetActive(false);
        }
    }

    public bool GetBook()
    {
        return this.book;
    }

    public void SetBookFalse()
    {
        this.book = false;
    }

    /// <summary>
    /// Unlike the other setters, this one takes the value, so the same call both grants and removes
    /// the key.
    /// </summary>
    public void SetOldGateKey(bool keyLevel)
    {
        this.keyLevel1 = keyLevel;
    }

    public bool GetOldGateKey()
    {
        return this.keyLevel1;
    }

    public void SetRingLvl3False()
    {
        this.ringLVL3 = false;
    }

    public bool GetRingLvl3()
    {
        return ringLVL3;
    }

    public void SetRingToTrue()
    {
        this.ringLVL3 = true;
    }

    public void SetKamilicaTrue()
    {
        this.kamilica = true;
    }

    public bool GetKamilica()
    {
        return this.kamilica;
    }

    public void SetKamilicaFalse()
    {
        this.kamilica = false;
    }

    public void SetKilledEnemiesTrue()
    {
        this.killedEnemies = true;
    }

    public bool GetKilledEnemies()
    {
        return this.killedEnemies;
    }

    public void SetKilledEnemiesFalse()
    {
        this.killedEnemies = false;
    }

    public void SetOrcsLetterTrue()
    {
        this.orcsLetter = true;
    }

    public bool GetOrcsLetter()
    {
        return this.orcsLetter;
    }

    public void SetOrcsLetterFalse()
    {
        this.orcsLetter = false;
    }
}
