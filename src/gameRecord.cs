/*
 * Keeps state across scene loads, since Awake marks the object to survive them: the chosen hero
 * type, player name, device identifier, a new-game flag and a pending load request. loadSlot sets
 * the request with a slot number, getLoadGameTrue reports it, and getSlotNum returns the slot
 * while clearing the flag, so each request is taken once. The level-progress flag is raised and
 * lowered only by its own setter pair.
 */
using UnityEngine;

public class gameRecord : MonoBehaviour
{
    bool loadGameF;
    int loadSlotNum;
    heroSaveClass heroProgress;
    bool progressingLevel;

    private bool newGame = false;

    private string playerName = "Player";
    private string imei = "123456789012345";
    public int heroType = 0;

    void Awake()
    {
        //don't destroy when loading level
        DontDestroyOnLoad(this);

        // Replaces the placeholder default with Unity's device identifier on wake, so GetImei
        // returns the real value unless SetImei later overrides it.
        imei = SystemInfo.deviceUniqueIdentifier;
    }

    public void SetHeroType(int newHeroType)
    {
        heroType = newHeroType;
    }

    public int GetHeroType()
    {
        return heroType;
    }

    public void loadSlot(int aslotnum)
    {
        loadGameF = true;
        loadSlotNum = aslotnum;
    }

    public bool getLoadGameTrue()
    {
        return loadGameF;
    }

    //return number of save slot
    //When checking if true, set it back to false
    public int getSlotNum()
    {
        loadGameF = false;
        return loadSlotNum;
    }

    public void setProgresingLevel()
    {
        progressingLevel = true;
    }

    public bool isProgressingLevel()
    {
        return progressingLevel;
    }

    public void setNotProgressingLevel()
    {
        progressingLevel = false;
    }

    public string GetPlayerName()
    {
        if (playerName == null)
        {
            playerName = "Player";
        }

        return playerName;
    }

    public void SetPlayerName(string newPlayerName)
    {
        playerName = newPlayerName;
    }

    public string GetImei()
    {
        return imei;
    }

    public void SetImei(string newImei)
    {
        imei = newImei;
    }

    public bool NewGame
    {
        get
        {
            return newGame;
        }

        set
        {
            newGame = value;
        }
    }
}
