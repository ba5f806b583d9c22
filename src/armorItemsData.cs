/*
 * Serializable record that stores one armor ID, set by the constructor or setArmorData.
 */
using UnityEngine;
using System.Xml.Serialization;
using System;

[Serializable]
public class armorItemsData
{
	public int armorID;
	
	public armorItemsData(int aid)
	{
		setArmorData(aid);
	}
	
	public void setArmorData(int sid)
	{
		armorID = sid;
	}
}
