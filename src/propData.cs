/*
 * One saved prop (a chest or a barrel): where it stands, how it is turned, and what it holds.
 * PropsHandler fills a list of these and spawns them again on load.
 */
using System;

[Serializable]
public class propData
{
	// 50 chest, 75 barrel
	public int propType;
	public string propSpecialItem;
	public bool propAutoArmor;
	public float[] propPosition;
	public float[] propOrientation;

	public propData()
	{
	}

	public propData(float x, float y, float z, float rx, float ry, float rz, int type, string specialItem, bool autoArmor)
	{
		propPosition = new float[3] { x, y, z };
		propOrientation = new float[3] { rx, ry, rz };
		propType = type;
		propSpecialItem = specialItem;
		propAutoArmor = autoArmor;
	}
}
