/*
 * Records every ground collectable in the scene and later rebuilds them from such records.
 * SaveCollectable finds objects tagged "Collectable" whose root is not tagged "Hero" and copies
 * each one's world position, local Euler rotation, name and type into a Collectable. It stores
 * these in the collectablesInArray field, which callers read through getColArray. LoadCollectables
 * takes a list of those records, destroys the current ground collectables, and hands each record,
 * chosen by its type string, to a loader component reached through PlaseOfCollControlers or an
 * OtherLoader on this object. After a load the field holds an empty list until the next save.
 */
using UnityEngine;
using System.Collections;
using System;

/// <summary>
/// One saved collectable. The position fields hold world coordinates and the rotation fields hold
/// local Euler angles in degrees. For type "Coins", nameColl holds the coin amount as decimal text
/// rather than a name.
/// </summary>
public class Collectable
{
	public float positionCollX;
	public float positionCollY;
	public float positionCollZ;
	public float rotationCollX;
	public float rotationCollY;
	public float rotationCollZ;
	public string nameColl;
	public string typeColl;
}

public class CollectableHandler : MonoBehaviour 
{
	//funkcija i lista za save-anje i ucitavanje collectableseve
	
	//lista u koju se dodaju poziv najbitniji podaci i collectable-ima
	private ArrayList collectablesInArray;
	/// <summary>
	/// Scratch reference. A new Collectable is created for each saved object, so list entries never
	/// share an instance.
	/// </summary>
	private Collectable tCollectable;
	
	//metoda koja cuva sve collectable-ove sa scene i cuva trenutnu pozicije i rotaciju i ime, bitno je da sve collectable-ove ima tag "Collectable"
	public void SaveCollectable()
	{
		// Each save builds a new list, so a list handed out earlier by getColArray keeps the
		// previous snapshot instead of being overwritten.
		collectablesInArray = new ArrayList();
		
		GameObject[] allCollectables = GameObject.FindGameObjectsWithTag("Collectable");
		
		foreach(GameObject col in allCollectables)
		{
		// Objects whose topmost ancestor is tagged "Hero" are skipped, so items under the hero's
		// hierarchy are not saved as ground items; the destroy loop in LoadCollectables uses the
		// same test.
		if(((Transform)col.transform.root).tag!="Hero")
			{
				tCollectable = new Collectable();
				
				// Every object tagged "Collectable" must carry a CurCollect component, because cc
				// is used with no null check.
				CurCollect cc = col.GetComponent<CurCollect>();
				string nameObj = String.Empty;
				string _type = cc.GetCollectType();
				
				tCollectable.positionCollX = col.transform.position.x;
				tCollectable.positionCollY = col.transform.position.y;
				tCollectable.positionCollZ = col.transform.position.z;
				
				tCollectable.rotationCollX = col.transform.localEulerAngles.x;
				tCollectable.rotationCollY = col.transform.localEulerAngles.y;
				tCollectable.rotationCollZ = col.transform.localEulerAngles.z;
				
				// Coins are saved only while their visible flag is true, and ReturnMoney's value
				// is stored as text. For example, 25 is stored as "25", and LoadCollectables turns
				// it back with int.Parse.
				if(_type=="Coins")
				{
					if(col.GetComponent<Coins>().visible)
					{
						nameObj = col.GetComponent<Coins>().ReturnMoney().ToString();
						tCollectable.nameColl = nameObj;
						tCollectable.typeColl =  _type;
						collectablesInArray.Add(tCollectable);
					}
				}
				else
				{
					nameObj = cc.GetName();
					tCollectable.nameColl = nameObj;
					tCollectable.typeColl =  _type;
					collectablesInArray.Add(tCollectable);
				}
			}
		}
	}
	
	//metoda koja ucitava sve collectable-ove iz liste
	public void LoadCollectables(ArrayList atran)
	{
		// The scene is searched before anything is spawned, so only the old objects are destroyed.
		// Unity's Destroy takes effect at the end of the frame, so those objects still exist for
		// the rest of this method.
		GameObject[] allCollectables = GameObject.FindGameObjectsWithTag("Collectable");
		
		for (int i=0;i<allCollectables.Length;i++)
		{
			if(((Transform)allCollectables[i].transform.root).tag!="Hero")
			{
				Destroy(allCollectables[i]);
			}
		}
		
		allCollectables = null;
		
		collectablesInArray = new ArrayList();
		
			// A copy of atran is iterated and later cleared, so the caller's list keeps its
			// entries; the Collectable records themselves are shared, not copied.
			collectablesInArray = new ArrayList(atran);
		
		// The foreach casts each element to Collectable. A typeColl string that matches no case is
		// skipped without error.
		foreach(Collectable col in collectablesInArray)
		{
			switch (col.typeColl)
			{
			case "Weapon"://ako je oruzje
					
				//posotoje u LoadCollectables loader-i, kojima se pozivaju funkcije za instanciranje odredjenih collectable-ova u sceni
				PlaseOfCollControlers.SetPositionOfWeaponLoaders();
					
				//setovanje pozicija i rotacija collectable-ova
				PlaseOfCollControlers.weaponLoader.SetTransform(col.positionCollX, col.positionCollY, col.positionCollZ, col.rotationCollX, col.rotationCollY, col.rotationCollZ);
				PlaseOfCollControlers.weaponLoader.TypeOFWeapon(col.nameColl, true);
				break;
				
			// Each branch first calls its SetPosition method so the static loader is looked up and
			// cached before use. Swapping the two steps would dereference the field while it is
			// still null.
			case "Shield":
				PlaseOfCollControlers.SetPositionOfShieldLoaders();
				PlaseOfCollControlers.shieldLoader.SetTransform (col.positionCollX,col.positionCollY,col.positionCollZ,col.rotationCollX,col.rotationCollY,col.rotationCollZ);
				PlaseOfCollControlers.shieldLoader.TypeOFShield(col.nameColl, true);
				break;
				
			case "Armor":
				
					PlaseOfCollControlers.SetPositionOfArmorLoaders();
					PlaseOfCollControlers.armorLoader.SetTransform(col.positionCollX,col.positionCollY,col.positionCollZ,col.rotationCollX,col.rotationCollY,col.rotationCollZ);
					PlaseOfCollControlers.armorLoader.TypeOFArmor(col.nameColl, true);
				break;
				
			case "Bow":
				PlaseOfCollControlers.SetPositionOfBowLoaders();
				PlaseOfCollControlers.bowLoader.SetTransform(col.positionCollX,col.positionCollY,col.positionCollZ,col.rotationCollX,col.rotationCollY,col.rotationCollZ);
				PlaseOfCollControlers.bowLoader.TypeOFBow(col.nameColl, true);
				break;
				
			case "Other":
				// "Other" uses the OtherLoader on this handler's own GameObject, not the static
				// otherLoader, so that component must sit beside this script.
				this.transform.GetComponent<OtherLoader>().SetTransform(col.positionCollX,col.positionCollY,col.positionCollZ,col.rotationCollX,col.rotationCollY,col.rotationCollZ);
				this.transform.GetComponent<OtherLoader>().TypeOFOther(col.nameColl);
				break;
			case "Coins":
				PlaseOfCollControlers.SetPositionOfExtraLoaders();
				// A nameColl that is not an integer makes int.Parse throw, which stops the
				// remaining records from loading after the old objects were already destroyed.
				PlaseOfCollControlers.extraCollectables.InstantiateCoinsOnGround(int.Parse(col.nameColl), col.positionCollX,col.positionCollY,col.positionCollZ,col.rotationCollX,col.rotationCollY,col.rotationCollZ);
				break;
			case "Pergament":
				PlaseOfCollControlers.SetPositionOfExtraLoaders();
				PlaseOfCollControlers.extraCollectables.InstantiatePergamentOnGround(col.nameColl, col.positionCollX,col.positionCollY,col.positionCollZ,col.rotationCollX,col.rotationCollY,col.rotationCollZ);
				break;
			case "Prsten":
				PlaseOfCollControlers.SetPositionOfExtraLoaders();
				// The ring, the skull key and the later extra types are rebuilt from the transform
				// alone; their saved name is not passed on.
				PlaseOfCollControlers.extraCollectables.InstantiateRingOnGround(col.positionCollX,col.positionCollY,col.positionCollZ,col.rotationCollX,col.rotationCollY,col.rotationCollZ);
				break;
			case "ScullKey":
				PlaseOfCollControlers.SetPositionOfExtraLoaders();
				PlaseOfCollControlers.extraCollectables.InstantiateSkullKeyOnGround(col.positionCollX,col.positionCollY,col.positionCollZ,col.rotationCollX,col.rotationCollY,col.rotationCollZ);
				break;
			case "Bonus":
				PlaseOfCollControlers.SetPositionOfExtraLoaders();
				PlaseOfCollControlers.extraCollectables.InstantiateBonus(col.positionCollX,col.positionCollY,col.positionCollZ,col.rotationCollX,col.rotationCollY,col.rotationCollZ);
				break;
			case "RememberTask":
				PlaseOfCollControlers.SetPositionOfExtraLoaders();
				PlaseOfCollControlers.extraCollectables.InstantiateRememberTask(col.positionCollX,col.positionCollY,col.positionCollZ,col.rotationCollX,col.rotationCollY,col.rotationCollZ);
				break;
			case "TargetLevel1":
				PlaseOfCollControlers.SetPositionOfExtraLoaders();
				PlaseOfCollControlers.extraCollectables.InstantiateTargetLevel1(col.positionCollX,col.positionCollY,col.positionCollZ,col.rotationCollX,col.rotationCollY,col.rotationCollZ);
				break;
			case "Map":
				PlaseOfCollControlers.SetPositionOfExtraLoaders();
				PlaseOfCollControlers.extraCollectables.InstantiateMapOnGround(col.positionCollX,col.positionCollY,col.positionCollZ,col.rotationCollX,col.rotationCollY,col.rotationCollZ);
				break;
			case "IndianaJones":
				PlaseOfCollControlers.SetPositionOfExtraLoaders();
				PlaseOfCollControlers.extraCollectables.InstantiateIndianaJonesOnGround(col.positionCollX,col.positionCollY,col.positionCollZ,col.rotationCollX,col.rotationCollY,col.rotationCollZ);
				break;
			case "OpenTunel":
				PlaseOfCollControlers.SetPositionOfExtraLoaders();
				PlaseOfCollControlers.extraCollectables.InstantiateOpenTunelOnGround(col.positionCollX,col.positionCollY,col.positionCollZ,col.rotationCollX,col.rotationCollY,col.rotationCollZ);
				break;
			case "ThunderTrigger":
				PlaseOfCollControlers.SetPositionOfExtraLoaders();
				PlaseOfCollControlers.extraCollectables.InstantiateThunderTriggerOnGround(col.positionCollX,col.positionCollY,col.positionCollZ,col.rotationCollX,col.rotationCollY,col.rotationCollZ);
				break;
			case "Bunar":
				PlaseOfCollControlers.SetPositionOfExtraLoaders();
				PlaseOfCollControlers.extraCollectables.InstantiateBunarOnGround(col.positionCollX,col.positionCollY,col.positionCollZ,col.rotationCollX,col.rotationCollY,col.rotationCollZ);
				break;
			}
		}
		
		// Clears only the copy, leaving collectablesInArray empty, so getColArray returns an empty
		// list after a load.
		collectablesInArray.Clear();
	}
	
	//funkcija koja vraca ArrayList sa collectable-ovima
	public ArrayList getColArray()
	{
		// Returns the live list, not a copy, so purgeArrayList empties the same list a caller may
		// still hold.
		return collectablesInArray;
	}
	
	public void purgeArrayList()
	{
		// The field is null until the first save or load.
		if(collectablesInArray != null)
		{
			collectablesInArray.Clear();
		}
	}
}
