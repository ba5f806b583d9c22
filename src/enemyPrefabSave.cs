using UnityEngine;

// Identity of an enemy prefab: the kind of monster, read by its stats and AI scripts.
public class enemyPrefabSave : MonoBehaviour
{
	public enum ID
	{
		ORC = 0,
		SHAMAN = 1,
		ORCBOWMAN = 2,
		WOLF = 3,
		SKELETOR = 4,
		WOLFWHITE = 5,
		SKELETONGENERAL = 6,
		SPIDERBLACK = 7,
		SPIDERRED = 8,
		SPIDERBLUE = 9,
		SKELETONGHOST = 10,
		SPIDERBLACKBOSS = 11,
		UNDEADWRAITH = 12,
		UNDEADCHAMPIONWRAITH = 13,
		WOLFWHITE2 = 14,
		SKELETOR2 = 15,
		ORCBOWMAN2 = 16,
		WOLF2 = 17,
		ORCGENERAL = 18,
		OGR = 19,
		PANTHER = 20,
		TIGER = 21,
		PIG = 22,
		PIGBIG = 23,
		LOHNES = 24
	}

	public int enemyID;

	public int getEID()
	{
		return enemyID;
	}
}
