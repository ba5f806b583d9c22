/*
 * Keeps a trader's stock and money. At start, items are read from the itemsToSell text asset as
 * comma-separated lines and slotted into objectsInBag using a parallel list of free-slot flags.
 * GetPositionAvailable picks the first free flag or appends one, and AddToTradeInventory inserts
 * the item there and marks the flag taken. When an item is sold, ReturnItemData on the main camera
 * prices it before money rises.
 */
using UnityEngine;
using System.Collections;
using System;

public class TradePositionController : MonoBehaviour {
	
	private ArrayList objectsInBag;
	private ArrayList flagAvailable;
	private int money = 500;
    public TextAsset itemsToSell;
    
    void Start()
    {
        objectsInBag= new ArrayList();
		flagAvailable = new ArrayList();

		// objectsInBag is always empty at this point, so exactly one free flag is created before
		// loading.
		if(objectsInBag.Count == 0)
			flagAvailable.Add(true);
		else
			for(int i=0;i < objectsInBag.Count; i++)
				flagAvailable.Add(true);
        LoadItemsFromTxt();
    }
	
	public void SaveItemsToTxt()
    {
		foreach(CurentCollected foundObjects in objectsInBag)
      	{
            string finalTextLine = foundObjects.nameOfItem+","+foundObjects.CollectPerabName+","+foundObjects.typeOfItem+"\r\n";
			itemsToSell.text.Insert(6,finalTextLine);            
        }	    
    }
    
    public void LoadItemsFromTxt()
    {
        string[] a, ls;
        // Splits on the first character of the two-character string, a carriage return. The length
        // check below drops lines with fewer than three fields, and TrimStart strips the newline
        // left at the start of each piece.
        ls = itemsToSell.text.Split("\r\n"[0]);
        foreach(string lin in ls) {
            a=lin.Split(","[0]);
            if(a.Length < 3)
                continue;
            AddToTradeInventory(a[0].TrimStart(),a[1].TrimStart(),a[2].TrimStart());         
        }
    }
	
	/// <summary>
	/// Flags [false, true, true] give 1. With [false, false] nothing matches, so a true is appended
	/// and 2 is returned.
	/// </summary>
	public int GetPositionAvailable()	{
		bool flagMain = false;
		int iteratorFla = 0;
		int flagCount = flagAvailable.Count;
		int tFlag = 0;
		foreach(bool flag in flagAvailable)
		{
			if(flag == true && flagMain == false)
			{
				flagMain = true;
				tFlag = iteratorFla;
			}
		    iteratorFla++;
		}
		
		if(iteratorFla == flagCount && flagMain == false )
		{
			flagAvailable.Add(true);
			tFlag = flagCount;
		}
		return tFlag;
	}
	
	/// <summary>
	/// Removing the flag at t and appending a true keeps the flag count the same while shifting
	/// later flags down one, matching the item removal that follows in GrabItemToSell.
	/// </summary>
	public void FreePosition(int t)
	{	
		flagAvailable.RemoveAt(t);
		flagAvailable.Add(true);
	}
	
	public void RemoveAt(int t)
	{
		objectsInBag.RemoveAt(t);
	}
	
	public void AddToTradeInventory(string NameOfGameObject,string prefabName,string typeOfCollect)
    {
	 	int posAvalilable = GetPositionAvailable();
		// Only Weapon, Shield, Armor and Other are stored. Any other type stores nothing, though
		// GetPositionAvailable may already have appended a free flag.
		if(typeOfCollect == "Weapon")
		{
	        CurentCollected cur = new CurentCollected();
			cur.CollectPerabName = prefabName;
	        cur.nameOfItem = NameOfGameObject;
	        cur.typeOfItem = typeOfCollect;
	        objectsInBag.Insert(posAvalilable,cur); 
			flagAvailable[posAvalilable] = false;
		}
		
		if(typeOfCollect == "Shield")
		{
			CurentCollected cur = new CurentCollected();
			cur.CollectPerabName = prefabName;
	        cur.nameOfItem = NameOfGameObject;
	        cur.typeOfItem = typeOfCollect;
	        objectsInBag.Insert(posAvalilable,cur); 
			flagAvailable[posAvalilable] = false;
		}
		
		if(typeOfCollect == "Armor")
		{
			CurentCollected cur = new CurentCollected();
			cur.CollectPerabName = prefabName;
	        cur.nameOfItem = NameOfGameObject;
	        cur.typeOfItem = typeOfCollect;
	        objectsInBag.Insert(posAvalilable,cur); 
			flagAvailable[posAvalilable] = false;
		}
		
		if(typeOfCollect == "Other")
		{
			CurentCollected cur = new CurentCollected();
			cur.CollectPerabName = prefabName;
	        cur.nameOfItem = NameOfGameObject;
	        cur.typeOfItem = typeOfCollect;
	        objectsInBag.Insert(posAvalilable,cur); 
			flagAvailable[posAvalilable] = false;
		}	
		ClearNull();
	}
	
	void ClearNull()
    {
        objectsInBag.TrimToSize();
        int count = objectsInBag.Count;
        for(int i = 0; i < objectsInBag.Count; i++)
        {
            if(objectsInBag[i] == null )
               objectsInBag.RemoveAt(i);
        }
    }
	
	public CurentCollected GetObjectFromInventory(int i)
	{
		
		return (CurentCollected)objectsInBag[i];
	}
	
	public string GetTypeOfItemInList(int i)
	{
		CurentCollected itemToReturn = (CurentCollected)objectsInBag[i];
		string itemToReturnType = itemToReturn.typeOfItem;
		return itemToReturnType;
	}
	
	public ArrayList GetObjectsFromArray()
	{
		return objectsInBag;
	}
	
	public CurentCollected GrabItemToSell(int positionInList)
	{
			CurentCollected itemToReturn = (CurentCollected) objectsInBag[positionInList];
			string itemToReturnName = itemToReturn.nameOfItem;
			string itemToReturnPrefabName = itemToReturn.CollectPerabName;
			string itemToReturnType = itemToReturn.typeOfItem;
			// The price is looked up by prefab name, item name and type before the slot is freed.
			int valueOfSellItem = GameObject.FindGameObjectWithTag("MainCamera").GetComponent<ReturnItemData>().ReturnPrice(itemToReturnPrefabName,itemToReturnName,itemToReturnType);
			FreePosition(positionInList);
			RemoveAt(positionInList);
			ClearNull();
			SellItem(valueOfSellItem);
			return itemToReturn;
	}	
	
	/// <summary>
	/// Neither this nor BuyItem checks bounds, so money can drop below its starting 500 and past
	/// zero.
	/// </summary>
	public void SellItem(int price)
	{
		money = money + price;
	}
	
	public void BuyItem(int novci)
	{
		money = money - novci;
	}
	
	public int Money()
	{
		return money;
	}
}
