/*
 * Serializable inventory item made of a name, a prefab name and a type. The empty constructor lets
 * XML serialization create instances.
 */
using UnityEngine;
using System.Xml.Serialization;
using System;

[Serializable]
public class heroItemsData
{
	public string itemName ;
	public string prefabName ;
	public string typeItem ;
	
	public heroItemsData () {}
	public heroItemsData(string aitemname, string aprefabname, string atypeitem)
	{
		setHeroData(aitemname, aprefabname, atypeitem);
	}
	
	public void setHeroData(string as1, string as2, string as3)
	{
		itemName = as1;
		prefabName = as2;
		typeItem = as3;
	}
}
