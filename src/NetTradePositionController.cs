/*
 * Keeps a merchant's stock as CurentCollected entries in objectsInBag, alongside a flagAvailable
 * list that marks which slot indexes are free. Start seeds one free slot and loads entries from a
 * text asset. A web-service loader can feed the same AddToTradeInventory path from an XML
 * response. Each add takes a slot from GetPositionAvailable, inserts the entry there and marks the
 * slot taken. GrabItemToSell removes an entry and its flag at the same index and credits the
 * item's price to a money total that starts at 500.
 */
using UnityEngine ;
using System.Collections;
using System.Xml;
using System;


/// <summary>
/// this is for loading items on table but instead of controlling inventory numbers.
/// </summary>
public class NetTradePositionController : MonoBehaviour
{

	
	private ArrayList 		objectsInBag;
	/// <summary>
	/// One bool per slot index, where true means free. GetPositionAvailable reads it, and
	/// AddToTradeInventory and FreePosition write it.
	/// </summary>
	private ArrayList 		flagAvailable;
    private int money = 500;
    /// <summary>
    /// Public TextAssets are assigned in the Unity Inspector; LoadItemsFromTxt reads only
    /// itemsToSell6.
    /// </summary>
    public TextAsset itemsToSell1;
    public TextAsset itemsToSell2;
    public TextAsset itemsToSell3;
    public TextAsset itemsToSell4;
    public TextAsset itemsToSell5;
    public TextAsset itemsToSell6;


	// Use this for initialization
	void Start ()
	{

		objectsInBag = new ArrayList();
		flagAvailable = new ArrayList(); 

        // The list was just created, so this always takes the first branch and seeds a single free
        // slot at index 0 for the first add.
        if (objectsInBag.Count == 0)
        {
            flagAvailable.Add(true);
        }
        else
        {
            for (int i = 0; i < objectsInBag.Count; i++)
            {
                flagAvailable.Add(true);
            }
        }
        // Runs after the lists exist, because every parsed entry goes through AddToTradeInventory.
        LoadItemsFromTxt();

    }
    public void LoadItemsFromTxt()
    {
        int level = GameObject.FindGameObjectWithTag("GameCoordinator").GetComponent<gameManager>().levelNum;
        string[] textLines = null;
        string[] items1, items2;
        // Splitting on "\r\n" before "\n" and "\r" means Windows, Unix and old Mac line endings
        // each end one line.
        textLines = itemsToSell6.text.Split(new string[] { "\r\n", "\n", "\r" }, System.StringSplitOptions.None);

        if (textLines != null)
        {
            foreach (string line in textLines)
            {
                // A line can hold several entries separated by ";", and each entry is name,
                // prefab, type separated by ",". Example: "Sword, SwordPrefab, Weapon;" yields
                // "Sword, SwordPrefab, Weapon" and "".
                items1 = line.Split(new string[] { ";" }, System.StringSplitOptions.None);
                foreach (string line2 in items1)
                {
                    items2 = line2.Split(new string[] { "," }, System.StringSplitOptions.None);
                    // Empty entries, such as the text after a trailing ";" or a blank line, are
                    // skipped. A nonempty entry needs at least three comma fields, or items2[2]
                    // throws IndexOutOfRangeException.
                    if (items2[0] != string.Empty)
                    {
                        // TrimStart removes the space after each comma; trailing spaces are kept.
                        AddToTradeInventory(items2[0].TrimStart(), items2[1].TrimStart(), items2[2].TrimStart());
                    }
                }
            }
        }
    }
    void LoadItemsFromWebServices()
    {
        int level = GameObject.FindGameObjectWithTag("GameCoordinator").GetComponent<gameManager>().levelNum;
        // Only levels above 0 trigger a request; the level number is appended to the query string.
        if (level > 0)
        {

            string url = "http://trade-service.example:9999/BuyGame/Service1.asmx/InventoryBuyForLevel?level=" + level;
            WWW www = new WWW(url);
            StartCoroutine(WaitForRequest(www));
           
        }

    }
    private IEnumerator WaitForRequest(WWW www)
    {
        // The coroutine waits here until the WWW download finishes or fails.
        yield return www;
        // check for errors
        if (www.error == null)
        {
            System.Xml.XmlDocument xmlDoc = new System.Xml.XmlDocument();
            // With no resolver, LoadXml does not fetch external resources referenced in the
            // response.
            xmlDoc.XmlResolver = null;
            xmlDoc.LoadXml(www.text);
            // Only the inner text of the first <string> element is read; it holds ";"-separated
            // entries in the same name, prefab, type form as the text file.
            string transformList = xmlDoc.GetElementsByTagName("string")[0].InnerText;
            string[] textLines = transformList.Split(new string[] { ";" }, System.StringSplitOptions.None);
            foreach (string line in textLines)
            {
                if (line != string.Empty)
                {
                    string[] itemsVar = line.Split(new string[] { "," }, System.StringSplitOptions.None);
                    AddToTradeInventory(itemsVar[0].TrimStart(), itemsVar[1].TrimStart(), itemsVar[2].TrimStart());
                }
            }
        }
        else
        {
            // On error nothing is added, and the message is logged.
            Debug.Log("WWW Error: " + www.error);
        }

    }

	/// <summary>
	/// Returns the lowest index whose flag is true. If none is free, it appends a new true flag and
	/// returns the old count. Example: flags [false, false] become [false, false, true] and 2 is
	/// returned.
	/// </summary>
	public int GetPositionAvailable()
	{
		
		bool setFalg = false;
		int i = 0;
		int numberOfFalgs = flagAvailable.Count;
		int setPosition = 0;
		foreach(bool flag in flagAvailable)
		{
			if(flag == true && setFalg == false)
			{
					setFalg = true;
					setPosition = i;
			}
			i++;
		}
		
		// After the foreach, i always equals numberOfFalgs, so only setFalg decides whether a slot
		// is appended.
		if(i == numberOfFalgs && setFalg == false)//if we reach end of list and dont have free positions
		{
				flagAvailable.Add(true);
				setPosition = numberOfFalgs;
		}
		return setPosition;
	}
	/// <summary>
	/// Removes the flag entry itself, so later flags shift down one index; GrabItemToSell pairs it
	/// with RemoveAt at the same index.
	/// </summary>
	public void FreePosition(int t)
	{
		flagAvailable.RemoveAt(t);
	}
	public void RemoveAt(int t)
	{
		objectsInBag.RemoveAt(t);
	}
    /// <summary>
    /// Strips a leading "Spec" (4 characters) and returns the rest unchanged. Example: "SpecSword"
    /// becomes "Sword" and "Sword" stays "Sword".
    /// </summary>
    string OverrideOldPrefabNames(string itemName)
    {
        string item = string.Empty;

        if (itemName.StartsWith("Spec"))//for selling and buying diferences in item prefab name.
        {
            itemName = itemName.Remove(0, 4);
        }

        item = itemName;

        return item;
    }
	public void AddToTradeInventory(string NameOfGameObject,string prefabName,string typeOfCollect)
    {//adding objects to the list in holder


        // The slot is reserved before the type is checked. For an unrecognised type nothing is
        // inserted and the flag stays true, so the next add reuses that slot.
        int i = GetPositionAvailable();//first see if we have empty slot in inventory

        if (typeOfCollect == "Weapon")
        {
            // For weapons the passed prefabName is ignored, and the prefab name is taken from the
            // item name with any "Spec" prefix removed.
            prefabName = OverrideOldPrefabNames(NameOfGameObject);
            CurentCollected curItem;
            curItem = new CurentCollected();
            curItem.CollectPerabName = prefabName;
            curItem.nameOfItem = NameOfGameObject;
            curItem.typeOfItem = typeOfCollect;
            // Insert shifts any entries at or after i up by one; the flag at i is then marked
            // taken.
            objectsInBag.Insert(i, curItem);
            flagAvailable[i] = false;
        }


        if (typeOfCollect == "Shield")
        {
            CurentCollected curItem;
            curItem = new CurentCollected();
            curItem.CollectPerabName = prefabName;
            curItem.nameOfItem = NameOfGameObject;
            curItem.typeOfItem = typeOfCollect;
            objectsInBag.Insert(i, curItem);
            flagAvailable[i] = false;
        }

        if (typeOfCollect == "Armor") //Armor
        {
            CurentCollected curItem;
            curItem = new CurentCollected();
            curItem.CollectPerabName = prefabName;
            curItem.nameOfItem = NameOfGameObject;
            curItem.typeOfItem = typeOfCollect;
            objectsInBag.Insert(i, curItem);
            flagAvailable[i] = false;
        }


        if (typeOfCollect == "Other") //others
        {
            CurentCollected curItem;
            curItem = new CurentCollected();
            curItem.CollectPerabName = prefabName;
            curItem.nameOfItem = NameOfGameObject;
            curItem.typeOfItem = typeOfCollect;
            objectsInBag.Insert(i, curItem);
            flagAvailable[i] = false;
        }



		// Runs after every add to drop null entries from objectsInBag.
		ClearNull();
		
	}
		
	
	void ClearNull()
	{
		// TrimToSize only shrinks spare capacity; the loop below removes the null entries.
		objectsInBag.TrimToSize();
		
		int c = objectsInBag.Count;
		for(int i = 0;i<objectsInBag.Count;i++)
		{
			if(objectsInBag[i] == null)
			{
				objectsInBag.RemoveAt(i);
			}
		}
		
	}
	public CurentCollected GetObjectFromInventory(int i)
	{
		return (CurentCollected)objectsInBag[i];
	}
	public string GetTypeOfItemInList(int i)
		{
			CurentCollected curItem = (CurentCollected)objectsInBag[i];
			string typeOfCollect = curItem.typeOfItem;

			return typeOfCollect;
		}

	/// <summary>
	/// The four counters below each count entries whose typeOfItem exactly matches one type string.
	/// </summary>
	public int GetNumberOfWeaponsInInventory()
	{
		int w = 0;
		foreach(CurentCollected everyObject in objectsInBag)
		{
			if(everyObject.typeOfItem == "Weapon")
			{
				w++;
			}
		}
		return w;
	}
	public int GetNumberOfArmorsInInventory()
	{
		int w = 0;
		foreach(CurentCollected everyObject in objectsInBag)
		{
			if(everyObject.typeOfItem == "Armor")
			{
				w++;
			}
		}
		return w;
		
	}	
	public int GetNumberOfShieldsInInventory()
	{
		int w = 0;
		foreach(CurentCollected everyObject in objectsInBag)
		{
			if(everyObject.typeOfItem == "Shield")
			{
				w++;
			}
		}
		return w;
	}
	public int GetNumberOfOtherInInventory()
	{
		int w = 0;
		foreach(CurentCollected everyObject in objectsInBag)
		{
			if(everyObject.typeOfItem == "Other")
			{
				w++;
			}
		}
		return w;
		
	}

	/// <summary>
	/// Returns the controller's own ArrayList instance, so callers that change it change this
	/// inventory.
	/// </summary>
	public ArrayList GetObjectsFromArray()
	{
		return objectsInBag;
	}

    /// <summary>
    /// grab item form inventory to  sell(inventory)
    /// </summary>
    /// <param name="positionInList"></param>
    /// <returns></returns>
    public CurentCollected GrabItemToSell(int positionInList)
    {
        CurentCollected curItem;
        curItem = (CurentCollected)objectsInBag[positionInList];


        string NameOfGameObject = curItem.nameOfItem;
        string PerabName = curItem.CollectPerabName;
        string typeOfItem = curItem.typeOfItem;

        // The price is looked up from the main camera's ReturnItemData while the entry's fields
        // are still in hand, before the entry is removed.
        int price = GameObject.FindGameObjectWithTag("MainCamera").GetComponent<ReturnItemData>().
                                                    ReturnPrice(PerabName, NameOfGameObject, typeOfItem);
        // Flag and entry are removed at the same index, so the two lists stay in step.
        FreePosition(positionInList);
        RemoveAt(positionInList);
        ClearNull();
        // The merchant is credited with the item's price; the sold entry is returned to the
        // caller.
        SellItem(price);
        return curItem;


    }

	public void SellItem(int price)
    {
		money = money + price;
	}
    /// <summary>
    /// Subtracts without any check, so money can go below zero if a caller does not compare first.
    /// </summary>
    public void BuyItem(int novci)
    {
        money = money - novci;
    }
    public int Money()
	{
        return money;
	}
}
