/*
 * Holds the hero's bag as two parallel ArrayLists: objectsInBag with CurentCollected records (item
 * name, prefab name, type) and flagAvailable, where true marks a free slot. Pickups go through
 * AddToInventory or AddToInventoryOnStart, which ask GetPositionAvailable for a slot, insert the
 * record there and mark that flag false. Equip methods take a record out by index and pass its
 * name to the matching loader in PlaseOfCollControlers, while the Empty methods take the worn item
 * off and, for weapon, shield and armor, put it back in the bag. The class also keeps money,
 * handles selling and buying, and applies set bonuses through CheckCollection.
 */
using UnityEngine;
using System;
using System.Collections;

/// <summary>
/// в этом скрипте определен инвентарь, при подборе предмет попадает в инвентарь и определяется
/// его позиция в соответствии со свободными позициями
/// </summary>
public class InventoryPositionController : MonoBehaviour {
    /// <summary>
    /// содержит префабы вещей, подобранных в игре
    /// </summary>
    ArrayList objectsInBag;
    /// <summary>
    /// логические значения позиций инвентаря - true : свободная позиция,
    /// false : позиция занята
    /// </summary>
    ArrayList flagAvailable;

    /// <summary>
    /// Public so it can be set in the inspector; Awake looks up the object named "Hero" only when
    /// it is left unset.
    /// </summary>
    public GameObject Hero;
    public int numItem;

    GameObject WeaponOnHero;
    GameObject ArmorOnHero;
    GameObject ShieldOnHero;
    Hud hud;
    
    /// <summary>
    /// Taken from the root object; AddBonusCollection reads and writes the hero's stats through it.
    /// </summary>
    UnitStatHero uStatHero;
	/// <summary>
	/// Scratch values used only inside AddBonusCollection; each case reads fresh stats before
	/// writing, so no value carries over between calls.
	/// </summary>
	private int oldStrength;
	private int oldDexterity;
	private int oldVitality;
	private int oldAstral;
	private int newStrength;
	private int newDexterity;
	private int newVitality;
	private int newAstral;
    /// <summary>
    /// Supplies the sound-effects switch and a shared list of cached clips, which grows when a clip
    /// is loaded for the first time.
    /// </summary>
    private CameraAudio cameraAudio;

    public int money;

    /// <summary>
    /// Other methods use the lists and the cached components set up here, so they rely on Awake
    /// having run first.
    /// </summary>
    void Awake()
    {
        uStatHero = transform.root.GetComponent<UnitStatHero>();

        // The loader fields of PlaseOfCollControlers that later methods read are prepared here,
        // before any equip or empty call.
        PlaseOfCollControlers.SetPositionOfShieldLoaders();
        PlaseOfCollControlers.SetPositionOfArmorLoaders();
        PlaseOfCollControlers.SetPositionOfWeaponLoaders();
        PlaseOfCollControlers.SetPositionOfBowLoaders();

        if (!Hero)
        {
            Hero = GameObject.Find("Hero");
        }
        // The lists are created only when null, so any contents already present are kept.
        if (objectsInBag == null)
        {
            objectsInBag = new ArrayList();
        }

        if (flagAvailable == null)
        {
            flagAvailable = new ArrayList();
        }

        // With an empty bag, flagAvailable starts with one free entry; with 3 records it would get
        // 3 free entries appended.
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
        // Hud and CameraAudio must sit on this same object, because the selling, notification and
        // sound code uses them without null checks.
        hud = transform.GetComponent<Hud>();
        cameraAudio = transform.GetComponent<CameraAudio>();
    }

    public void CallStart()
    {
    }

    /// <summary>
    ///определяем свободную позицию в инвентаре
    /// </summary>
    /// <returns>свободная позиция в инвентаре</returns>
    public int GetPositionAvailable()
    {
        // matchExists keeps the first free index; later true flags are counted but ignored.
        bool matchExists = false;
        int counter = 0;
        int arrayCount = flagAvailable.Count;
        int positionAvailable = 0;
        // Example: flags [false, true, true] give 1. The slot stays marked true until the caller
        // sets it to false.
        foreach (bool flag in flagAvailable)
        {
            if (flag && matchExists == false)
            {
                matchExists = true;
                positionAvailable = counter;
            }
            counter++;
        }

        // After the full loop counter always equals arrayCount, so this runs whenever no flag was
        // true: [false, false] appends a true flag and returns 2. An empty list returns 0.
        if (counter == arrayCount && matchExists == false)
        {
            flagAvailable.Add(true);
            positionAvailable = arrayCount;
        }

        return positionAvailable;
    }

    /// <summary>
    /// освобождает позицию в инвентаре при использовании предмета
    /// </summary>
    /// <param name="t">номер слота где лежит предмет</param>
    public void FreePosition(int t)
    {
        // Must be called before RemoveAt, because it compares t with objectsInBag.Count before the
        // record is removed. With 3 records and t = 1, flag 1 is removed so the flags stay aligned
        // after the record shifts. With t = 2, the last index, the flag stays as a free true
        // entry.
        flagAvailable[t] = true;
        if (t != objectsInBag.Count - 1)
        {
            flagAvailable.RemoveAt(t);
        }
    }

    public void RemoveAt(int t)
    {
        // Later records shift down one index; flags are handled only by FreePosition.
        objectsInBag.RemoveAt(t);
    }

    /// <summary>
    /// добавляет подобранный предмет в соответствии со имеющимися свободными позициями
    /// </summary>
    /// <param name="NameOfGameObject">имя подбираемого объекта</param>
    public void AddToInventory(string NameOfGameObject, string prefabName, string typeOfCollect)
    {

        // The slot is taken before the name filter, so a filtered name can still cause
        // GetPositionAvailable to append one free flag.
        int i = GetPositionAvailable();

        // Names of placeholder items, with or without "(Clone)", and the empty string are not
        // stored, and no sound plays for them.
        if (NameOfGameObject != "EmptyArmor" &&
            NameOfGameObject != "EmptyArmor(Clone)" &&
            NameOfGameObject != "EmptyShield" &&
            NameOfGameObject != "EmptyShield(Clone)" &&
            NameOfGameObject != "EmptyWeapon" &&
            NameOfGameObject != "EmptyWeapon(Clone)" &&
            NameOfGameObject != String.Empty &&
            NameOfGameObject != "EmptyBow" &&
            NameOfGameObject != "EmptyBow(Clone)")
        {
            // Removes the 7-character "(Clone)" suffix that Unity adds to instantiated objects, so
            // "Axe(Clone)" is stored as "Axe".
            if (prefabName.EndsWith("(Clone)"))
            {
                prefabName = prefabName.Remove(prefabName.Length - 7, 7);
            }

            // The five type branches build the same record; a typeOfCollect outside Weapon,
            // Shield, Armor, Bow and Other adds nothing and leaves the slot free.
            if (typeOfCollect == "Weapon")
            {
                CurentCollected object1 = new CurentCollected();
                object1.CollectPerabName = prefabName;
                object1.nameOfItem = NameOfGameObject;
                object1.typeOfItem = typeOfCollect;

                // Insert pushes any record at index i and above up by one; when i equals the bag
                // count it appends.
                objectsInBag.Insert(i, object1);
                // The click clip is looked up by name in the shared cache and loaded from
                // Resources only on a miss, so later pickups reuse it; it plays through this
                // object's AudioSource.
                if (cameraAudio.soundEffectsON)
                {
    		        AudioClip clip = cameraAudio.clips.Find(delegate (AudioClip ac) { return ac.name == "Button INVENTORYACTIVATE"; });
                    if (clip == null)
                	{
            		    clip = (AudioClip)Resources.Load(ItemPrefabPaths.CLICK_INVENTORYACTIVATE);
             		    cameraAudio.clips.Add(clip);
        	    	}
	        	    audio.PlayOneShot(clip);
                }
                // Marks the slot taken only after the record is in the bag.
                flagAvailable[i] = false;
            }

            if (typeOfCollect == "Shield")
            {
                CurentCollected object1 = new CurentCollected();
                object1.CollectPerabName = prefabName;
                object1.nameOfItem = NameOfGameObject;
                object1.typeOfItem = typeOfCollect;
                objectsInBag.Insert(i, object1);
                if (cameraAudio.soundEffectsON)
                {
            		AudioClip clip = cameraAudio.clips.Find(delegate (AudioClip ac) { return ac.name == "Button INVENTORYACTIVATE"; });
            		if (clip == null)
            		{
                		clip = (AudioClip)Resources.Load(ItemPrefabPaths.CLICK_INVENTORYACTIVATE);
                		cameraAudio.clips.Add(clip);
            		}
            		audio.PlayOneShot(clip);
                }
                flagAvailable[i] = false;
            }

            if (typeOfCollect == "Armor")
            {
                CurentCollected object1 = new CurentCollected();
                object1.CollectPerabName = prefabName;
                object1.nameOfItem = NameOfGameObject;
                object1.typeOfItem = typeOfCollect;
                objectsInBag.Insert(i, object1);
                if (cameraAudio.soundEffectsON)
                {
        		    AudioClip clip = cameraAudio.clips.Find(delegate (AudioClip ac) { return ac.name == "Button INVENTORYACTIVATE"; });
        		    if (clip == null)
        		    {
            		    clip = (AudioClip)Resources.Load(ItemPrefabPaths.CLICK_INVENTORYACTIVATE);
            		    cameraAudio.clips.Add(clip);
        		    }
        		    audio.PlayOneShot(clip);
                }
                flagAvailable[i] = false;
            }

            if (typeOfCollect == "Bow")
            {
                CurentCollected object1 = new CurentCollected();
                object1.CollectPerabName = prefabName;
                object1.nameOfItem = NameOfGameObject;
                object1.typeOfItem = typeOfCollect;
                objectsInBag.Insert(i, object1);
                if (cameraAudio.soundEffectsON)
                {
            		AudioClip clip = cameraAudio.clips.Find(delegate (AudioClip ac) { return ac.name == "Button INVENTORYACTIVATE"; });
            		if (clip == null)
            		{
                		clip = (AudioClip)Resources.Load(ItemPrefabPaths.CLICK_INVENTORYACTIVATE);
                		cameraAudio.clips.Add(clip);
            		}
            		audio.PlayOneShot(clip);
                }
                flagAvailable[i] = false;
            }

            // Records of type "Other" are the ones counted by GetNumberOfOtherInInventory.
            if (typeOfCollect == "Other")
            {
                CurentCollected object1 = new CurentCollected();
                object1.CollectPerabName = prefabName;
                object1.nameOfItem = NameOfGameObject;
                object1.typeOfItem = typeOfCollect;

                objectsInBag.Insert(i, object1);

                if (cameraAudio.soundEffectsON)
                {
            		AudioClip clip = cameraAudio.clips.Find(delegate (AudioClip ac) { return ac.name == "Button INVENTORYACTIVATE"; });
            		if (clip == null)
            		{
                		clip = (AudioClip)Resources.Load(ItemPrefabPaths.CLICK_INVENTORYACTIVATE);
                		cameraAudio.clips.Add(clip);
            		}
            		audio.PlayOneShot(clip);
                }
                flagAvailable[i] = false;
            }
        }
    }

    /// <summary>
    /// GrabItemToSell calls this after removing a sold record, so null entries are dropped before
    /// the bag is read again.
    /// </summary>
    private void ClearNull()
    {
        for (int i = 0; i < objectsInBag.Count; i++)
        {
            if (objectsInBag[i] == null)
            {
                objectsInBag.RemoveAt(i);
            }
        }
        // Only the capacity of objectsInBag shrinks here; flagAvailable is not touched.
        objectsInBag.TrimToSize();
    }

    /// <summary>
    /// фуекция вызывается при нажатии на инвентаре на кнопку надевания предмета в правую руку
    /// </summary>
    /// <param name="positionInList">позиция в массиве </param>
   //взять в правую руку вещь из инвенторя по её позиции
    public void EquipRightHand(int positionInList)
    {
        // The name is read before RemoveAt, because after removal this index holds the next
        // record.
        CurentCollected item = GetObjectFromInventory(positionInList);

        string collectName = item.nameOfItem;

        // Refreshes the weapon loader before it is read; the shield and armor equip methods use
        // their loaders as last set.
        PlaseOfCollControlers.SetPositionOfWeaponLoaders();

        WeaponLoader wloader = PlaseOfCollControlers.weaponLoader;
        
        string wloaderPath = wloader.GetWeaponPrefabName();
        string wloaderName = wloader.GetWeaponName();

        // Both inner branches and the else branch run the same three steps, so the child count and
        // name tests do not change the result. Nothing in this method puts the weapon currently
        // held back into the bag, unlike EquipTorso.
        if (wloader.RightHand.transform.GetChildCount() > 0)
        {
            if (wloaderName != "EmptyWeapon" && wloaderName != "EmptyWeapon(Clone)" && wloaderName != String.Empty)
            {
                // Flag first, then record: FreePosition needs the bag count from before RemoveAt
                // shrinks it.
                FreePosition(positionInList);
                RemoveAt(positionInList);
                wloader.TypeOFWeapon(collectName, false);
            }
            else////if there is EmptyWeapon as a child
            {
                FreePosition(positionInList);
                RemoveAt(positionInList);
                wloader.TypeOFWeapon(collectName, false);
            }
        }
        else
        {
            FreePosition(positionInList);
            RemoveAt(positionInList);
            wloader.TypeOFWeapon(collectName, false);
        }
    }

// функция рассчитывает бонус от комплектности экипировки

	void AddBonusCollection(int param)
	{
	// Each case adds to the hero's current stats, so a call with code 1 on strength 20 and
	// dexterity 8 leaves 30 and 10 and restores 5 health. Nothing here takes a bonus away, and a
	// code with no case does nothing.
	switch (param)
		{
		case 1: // полный комплект доспеха Heavy
			oldStrength 	= uStatHero.GetStrength ();
			oldDexterity	= uStatHero.GetDexterity ();

			newDexterity = oldDexterity + 2;		
			newStrength = oldStrength + 10;							

			uStatHero.SetStrength (newStrength);
			uStatHero.RegenerateHealth (5);	
			uStatHero.SetDexterity (newDexterity);
				break;
		// Half-size version of case 1: +5 strength, +1 dexterity and 2 health.
		case 12: // полный комплект доспеха Heavy и не полный Light
			oldStrength 	= uStatHero.GetStrength ();
			oldDexterity	= uStatHero.GetDexterity ();
			newDexterity = oldDexterity + 1;		
			newStrength = oldStrength + 5;							

			uStatHero.SetStrength (newStrength);
			uStatHero.RegenerateHealth (2);	
			uStatHero.SetDexterity (newDexterity);
				break;
		case 2: // полный комплект доспеха Medium
			oldStrength 	= uStatHero.GetStrength ();
			newStrength = oldStrength + 15;							

			uStatHero.SetStrength (newStrength);
			uStatHero.RegenerateHealth (5);	
				break;
		case 3: // полный комплект доспеха Light
			oldDexterity	= uStatHero.GetDexterity ();
			
			newDexterity = oldDexterity + 10;		

			uStatHero.SetDexterity (newDexterity);
			uStatHero.RegenerateHealth (5);
			uStatHero.RegenerateMana (5);	
				break;
		case 4: // полный комплект доспеха Ranger
			oldDexterity	= uStatHero.GetDexterity ();
			
			newDexterity = oldDexterity + 15;		

			uStatHero.SetDexterity (newDexterity);
			uStatHero.RegenerateHealth (8);	
				break;
		// Reached from CheckCollection when collection 4 matches only some of the other pieces: +7
		// dexterity and 4 health.
		case 42: // полный комплект доспеха Ranger, неполный Heavy и Light
			oldDexterity	= uStatHero.GetDexterity ();
			
			newDexterity = oldDexterity + 7;		

			uStatHero.SetDexterity (newDexterity);
			uStatHero.RegenerateHealth (4);	
				break;
		case 5: // полный комплект доспеха Heavy и Light
			oldStrength 	= uStatHero.GetStrength ();
			oldDexterity	= uStatHero.GetDexterity ();
		
			newStrength = oldStrength + 10;		
			newDexterity = oldDexterity + 5;	

			uStatHero.SetDexterity (newDexterity);
			uStatHero.RegenerateHealth (7);	
			uStatHero.RegenerateMana (5);
			uStatHero.SetStrength (newStrength);
				break;
		case 6: // полный комплект доспеха Heavy и Medium
			oldStrength 	= uStatHero.GetStrength ();
			oldDexterity	= uStatHero.GetDexterity ();
		
			newStrength = oldStrength + 14;		
			newDexterity = oldDexterity + 3;	

			uStatHero.SetDexterity (newDexterity);
			uStatHero.RegenerateHealth (10);	
			uStatHero.SetStrength (newStrength);
				break;
		// Reached from CheckCollection when collection 6 matches only some of the other pieces: +7
		// strength, +1 dexterity and 5 health.
		case 62: // полный комплект доспеха Heavy и неполный Light
			oldStrength 	= uStatHero.GetStrength ();
			oldDexterity	= uStatHero.GetDexterity ();
		
			newStrength = oldStrength + 7;		
			newDexterity = oldDexterity + 1;	

			uStatHero.SetDexterity (newDexterity);
			uStatHero.RegenerateHealth (5);	
			uStatHero.SetStrength (newStrength);
				break;
		}
	}

	public int CheckCollection ()
	{/*
	Collection =
		0- не установлено ни одного вида доспеха
		1- установлен полный Heavy
		12 - неполный комплект доспеха Heavy и неполный Light
		2- установлен полный Medium
	*/
		int firstCollection = PlaseOfCollControlers.weaponLoader.weaponCollection;
		// The bow collection is read into fourthCollection, but no case compares it.
		int secondCollection = PlaseOfCollControlers.shieldLoader.shieldCollection;
		int thirdCollection = PlaseOfCollControlers.armorLoader.armorCollection;
		int fourthCollection = PlaseOfCollControlers.bowLoader.bowCollection;
		// The switch is on the weapon's collection id. Ids 1 to 6 return that id whether or not a
		// bonus applied; any other id returns 0 with no bonus.
		switch (firstCollection) 
		{
        case 1: 
			// Example: weapon 1, shield 1 and armor 1 give bonus 1. Weapon 1, shield 1 and armor 3
			// give bonus 12. Weapon 1, shield 3 and armor 3 also give 12 through the shield-armor
			// test. Weapon 1, shield 2 and armor 3 give no bonus. All of these return 1.
			if (firstCollection == secondCollection && firstCollection == thirdCollection && secondCollection == thirdCollection)
			{
				AddBonusCollection (1);										
			}
			else if (firstCollection == secondCollection || secondCollection == thirdCollection || firstCollection == thirdCollection)
			{
				AddBonusCollection (12);					
			}return 1;							  // установлен полный комплект Heavy
		// Ids 2 and 3 compare only the shield with the weapon, and id 5 compares only the armor.
		case 2: if (firstCollection == secondCollection)
			{
				AddBonusCollection (2);					
			}return 2;							  // установлен полный комплект Medium
		case 3: if (firstCollection == secondCollection)
			{
				AddBonusCollection (3);					
			}return 3;							  // установлен полный комплект Light
		case 4: if (firstCollection == secondCollection && firstCollection == thirdCollection && secondCollection == thirdCollection)
			{
				AddBonusCollection (4);					
			}
			else if (firstCollection == secondCollection || secondCollection == thirdCollection || firstCollection == thirdCollection)
			{
				AddBonusCollection (42);					
			}return 4;							  // установлен полный комплект Ranger
		case 5: if (firstCollection == thirdCollection)
			{
				AddBonusCollection (5);					
			}return 5;							  // установлен полный комплект Heavy и Light

		case 6: 
			if (firstCollection == secondCollection && firstCollection == thirdCollection && secondCollection == thirdCollection)
			{
				AddBonusCollection (6);					
			}
			else if (firstCollection == secondCollection || secondCollection == thirdCollection || firstCollection == thirdCollection)
			{
				AddBonusCollection (62);					
			}return 6;							  // установлен полный комплект Heavy и Medium

		default : return 0; 	 
	}
	}
		
	/// <summary>
	/// фуекция вызывается при нажатии на инвентаре на кнопку надевания предмета в левую руку
	/// </summary>
	/// <param name="positionInList">позиция в массиве </param>
    public void EquipLeftHand(int positionInList)
    {
        // The name is read before RemoveAt shifts the records.
        CurentCollected item = GetObjectFromInventory(positionInList);

        string collectName = item.nameOfItem;

        ShieldLoader sloader = PlaseOfCollControlers.shieldLoader;

        string shieldName = sloader.GetShieldName();
        string shieldPreName = sloader.GetShieldPrefabName();

        // All three paths run the same free, remove and TypeOFShield steps, so the tests on the
        // held shield do not change what happens.
        if (sloader.LeftHand.transform.GetChildCount() > 0)
        {
            if (shieldName != "EmptyWeapon" && shieldName != "EmptyWeapon(Clone)" && shieldName != String.Empty)
            {
                FreePosition(positionInList);
                RemoveAt(positionInList);
                sloader.TypeOFShield(collectName, false);
            }
            else
            {
                FreePosition(positionInList);
                RemoveAt(positionInList);
                sloader.TypeOFShield(collectName, false);
            }
        }
        else
        {
            FreePosition(positionInList);
            RemoveAt(positionInList);
            sloader.TypeOFShield(collectName, false);
        }
    }

    /// <summary>
    /// фуекция вызывается при нажатии на инвентаре на кнопку надевания предмета в торс
    /// </summary>
    /// <param name="positionInList">позиция в массиве </param>
    public void EquipTorso(int positionInList)
    {
        // Everything happens only when Torso has a child; with no child, the item stays in the bag
        // and nothing changes.
        CurentCollected item = GetObjectFromInventory(positionInList);

        string collectName = item.nameOfItem;

        ArmorLoader aloader = PlaseOfCollControlers.armorLoader;

        // The current armor's name and prefab name are read before TypeOFArmor swaps it, so the
        // old piece can be put back into the bag below.
        string armorName = aloader.GetArmorName();
        string armorPreabName = aloader.GetArmorPrefabName();

        if (aloader.Torso.transform.GetChildCount() > 0)
        {
            FreePosition(positionInList);
            RemoveAt(positionInList);
            aloader.TypeOFArmor(collectName, false);
            // AddToInventory filters the "EmptyArmor" names, so swapping out a placeholder adds
            // nothing to the bag.
            AddToInventory(armorName, armorPreabName, "Armor");
        }
    }

    /// <summary>
    /// фуекция вызывается при нажатии на инвентаре на кнопку надевания лука
    /// </summary>
    /// <param name="positionInList">позиция в массиве </param>
    public void EquipBow(int positionInList)
    {
        // Follows the same steps as EquipRightHand: all branches free the slot, remove the record
        // and pass the name to TypeOFBow, and this method does not return the old bow to the bag.
        CurentCollected item = GetObjectFromInventory(positionInList);
        string collectName = item.nameOfItem;

        PlaseOfCollControlers.SetPositionOfBowLoaders();
        BowLoader bloader = PlaseOfCollControlers.bowLoader;
        string bloaderPath = bloader.GetBowPrefabName(); // путь к префабу текущей вещи
        string bloaderName = bloader.GetBowName(); // имя префаба текущей вещи


        if (bloader.BowPlace.transform.GetChildCount() > 0)
        {
            if (bloaderName != "EmptyBow" && bloaderName != "EmptyBow(Clone)" && bloaderName != String.Empty)
            {
                FreePosition(positionInList);
                RemoveAt(positionInList);
                bloader.TypeOFBow(collectName, false);
            }
            else////if there is EmptyBow as a child
            {
                FreePosition(positionInList);
                RemoveAt(positionInList);
                bloader.TypeOFBow(collectName, false);
            }
        }
        else
        {
            FreePosition(positionInList);
            RemoveAt(positionInList);
            bloader.TypeOFBow(collectName, false);
        }
    }

    public CurentCollected GetObjectFromInventory(int i)
    {
        // An index outside the bag makes the ArrayList indexer throw ArgumentOutOfRangeException.
        return (CurentCollected)objectsInBag[i];
    }

    public string GetTypeOfItemInList(int i)
    {
        CurentCollected object1 = (CurentCollected)objectsInBag[i];
        string typeOfItem = object1.typeOfItem;
        return typeOfItem;
    }

    public string[] GetWeaponOnHero()
    {
        WeaponLoader offStreamLoader = PlaseOfCollControlers.weaponLoader;

        string streamLoaderPath = offStreamLoader.GetWeaponPrefabName();
        string streamLoaderName = offStreamLoader.GetWeaponName();

        // The array holds name, prefab name and type, in the same order as the parameters of
        // AddToInventory.
        string[] array = new string[3];
        array[0] = streamLoaderName;
        array[1] = streamLoaderPath;
        array[2] = "Weapon";
        return array;    
    }

    public string[] GetArmorOnHero()
    {
        ArmorLoader offStreamLoader = PlaseOfCollControlers.armorLoader;
        string streamLoaderPath = offStreamLoader.GetArmorPrefabName();
        string streamLoaderName = offStreamLoader.GetArmorName();
        
        string[] array = new string[3];
        array[0] = streamLoaderName;
        array[1] = streamLoaderPath;
        array[2] = "Armor";
        return array;
    }

    public string[] GetBowOnHero()
    {
        BowLoader offStreamLoader = PlaseOfCollControlers.bowLoader;

        string streamLoaderPath = offStreamLoader.GetBowPrefabName();
        string streamLoaderName = offStreamLoader.GetBowName();

        string[] array = new string[3];
        array[0] = streamLoaderName;
        array[1] = streamLoaderPath;
        array[2] = "Bow";
        return array;
    }

    public string[] GetShieldOnHero()
    {
        ShieldLoader offStreamLoader = PlaseOfCollControlers.shieldLoader;

        string streamLoaderPath = offStreamLoader.GetShieldPrefabName();
        string streamLoaderName = offStreamLoader.GetShieldName();
        
        string[] array = new string[3];
        array[0] = streamLoaderName;
        array[1] = streamLoaderPath;
        array[2] = "Shield";
        return array;
    }

    public int GetNumberOfWeaponsInInventory()
    {
        int number = 0;

        // Each record is cast to CurentCollected while looping and its type string is compared
        // exactly; the other GetNumberOf methods work the same way, and bows have no counter here.
        foreach (CurentCollected item in objectsInBag)
        {
            string typeOfItem = item.typeOfItem;
            if (typeOfItem == "Weapon")
            {
                number++;
            }
        }
        return number;
    }

    public int GetNumberOfArmorsInInventory()
    {
        int number = 0;

        foreach (CurentCollected item in objectsInBag)
        {
            string typeOfItem = item.typeOfItem;
            if (typeOfItem == "Armor")
            {
                number++;
            }
        }
        return number;
    }

    public int GetNumberOfShieldsInInventory()
    {
        int number = 0;

        foreach (CurentCollected item in objectsInBag)
        {
            string typeOfItem = item.typeOfItem;
            if (typeOfItem == "Shield")
            {
                number++;
            }
        }
        return number;
    }

    public int GetNumberOfOtherInInventory()
    {
        int number = 0;

        foreach (CurentCollected item in objectsInBag)
        {
            string typeOfItem = item.typeOfItem;
            if (typeOfItem == "Other")
            {
                number++;
            }
        }
        return number;
    }

    public ArrayList GetObjectsFromArray()
    {
        // Returns the bag list itself, not a copy, so changes made by the caller bypass
        // flagAvailable.
        return objectsInBag;
    }

    public int GetNumberOfItems()
    {
        // The null check lets this be called before Awake has created the list, returning 0.
        if (objectsInBag != null)
        {
            return objectsInBag.Count;
        }
        return 0;
    }

    /// <summary>
    /// функция обрабатывает Sell
    /// </summary>
    /// <param name="positionInList">позиция в инвентаре</param>
    /// <returns>имя текущего объекта</returns>
    public CurentCollected GrabItemToSell(int positionInList)
    {
        // The record's fields are read before the slot is freed and the record is removed, since
        // the index then points elsewhere.
        CurentCollected weapon = (CurentCollected)objectsInBag[positionInList];
        string collectedNameI = weapon.nameOfItem; // имя GameObject wearable из массива
        string collectedNameP = weapon.CollectPerabName;
        string collectedType = weapon.typeOfItem;

        ReturnItemData returnItemData = transform.GetComponent<ReturnItemData>();
        // The price comes from the ReturnItemData component on this object, using the prefab name,
        // item name and type.
        int price = returnItemData.ReturnPrice(collectedNameP, collectedNameI, collectedType);

        FreePosition(positionInList);
        RemoveAt(positionInList);
        ClearNull();
        SellItem(price);
		// The removed record is returned so the caller can still use its data after selling.
		return weapon;
    }

    public void SellItem(int price)
    {
        money = money + price;

        // Only a price of exactly 1 uses the singular text key; 0, 3 or a negative price use the
        // plural key.
        if (price != 1) 
        {
        	hud.Notification(constants.nf_plus + price + constants.SPACE + LanguageManager.Instance.GetTextValue("MONEY_ADDED_PLURAL"), 2.0f);
        }
        else
        {
        	hud.Notification(constants.nf_plus + price + constants.SPACE + LanguageManager.Instance.GetTextValue("MONEY_ADDED_SINGULAR"), 2.0f);
        }
        
        if (cameraAudio.soundEffectsON)
        {
		    // Uses the same cache-or-load pattern as the pickup click, here for the "coins" clip.
		    AudioClip clip = cameraAudio.clips.Find(delegate (AudioClip ac) { return ac.name == "coins"; });
		    if (clip == null)
		    {
			    clip = (AudioClip)Resources.Load(ItemPrefabPaths.COINS);
			    cameraAudio.clips.Add(clip);
		    }
		    audio.PlayOneShot(clip);
        }
        
        // The inventory money check on the Hud runs only when constants.PAID is false; the money
        // sprite is refreshed in both cases.
        if (!constants.PAID)
        {
        	hud.CheckInventoryForNewAmountOfMoney(money);
        }
        hud.MoneySpriteUpdate();
    }

    public void BuyItem(int amount)
    {
    	// The amount is subtracted as given, and the Hud money sprite is refreshed.
    	money -= amount;
		hud.MoneySpriteUpdate();
    }

    public int Money()
    {
        return money;
    }

    public void AddMoney(int amount)
    {
        // Unlike BuyItem and SellItem, this changes money without refreshing the Hud or playing a
        // sound.
        money += amount;
    }

    public void BuyMoneyBag(int moneyBag)
    {
        // Bags add up under the PlayerPrefs key "MoneyFromStore", where a missing key reads as 0.
        // The money field is not changed here, and the game is saved right away to HERO_SAVE_SLOT.
        int oldMoneyFromStore = PlayerPrefs.GetInt("MoneyFromStore");
        oldMoneyFromStore += moneyBag;
        PlayerPrefs.SetInt("MoneyFromStore", oldMoneyFromStore);
        GameObject.FindGameObjectWithTag("GameCoordinator").GetComponent<gameManager>().SaveGame(constants.HERO_SAVE_SLOT);
        hud.Notification(moneyBag + constants.SPACE + LanguageManager.Instance.GetTextValue("MONEY_IN_BAG"), 0.0f);
        hud.MoneySpriteUpdate();
    }

    public void clearInventory()
    {
        // Both lists start empty, so the next GetPositionAvailable appends the first flag and
        // returns slot 0.
        objectsInBag = new ArrayList();
        flagAvailable = new ArrayList();
    }

    public void EmptyRightHand()
    {
        PlaseOfCollControlers.SetPositionOfWeaponLoaders();

        WeaponLoader offStreamLoader = PlaseOfCollControlers.weaponLoader;
        // The name and prefab name are read before TypeOFWeapon replaces the weapon, because they
        // are needed to put the old weapon back in the bag.
        string offStreamLoaderPath = offStreamLoader.GetWeaponPrefabName();
        string offStreamLoaderName = offStreamLoader.GetWeaponName();

        if (offStreamLoader.RightHand.transform.GetChildCount() > 0)
        {
            if (offStreamLoaderName != "EmptyWeapon" && offStreamLoaderName != "EmptyWeapon(Clone)" && offStreamLoaderName != String.Empty)
            {
                // The first child gets "temp" added to its name, all children are detached from
                // RightHand, and then the renamed object is found by name and passed to Destroy,
                // which removes it at the end of the frame.
                Transform child = offStreamLoader.RightHand.transform.GetChild(0);

                string tempo = "temp";
                child.name += "temp";
                tempo = child.name;

                offStreamLoader.RightHand.transform.DetachChildren();

                GameObject temp = GameObject.Find(tempo);
                Destroy(temp);

                // The hand gets the "EmptyWeapon" placeholder, and the old weapon goes back into
                // the bag under the name read above.
                offStreamLoader.TypeOFWeapon("EmptyWeapon", false);
                AddToInventory(offStreamLoaderName, offStreamLoaderPath, "Weapon");
            }

        }
    }

    public void EmptyLeftHand()
    {
        ShieldLoader offStreamLoader = PlaseOfCollControlers.shieldLoader;
        
        string offStreamLoaderName = offStreamLoader.GetShieldName();
        string offStreamLoaderPath = offStreamLoader.GetShieldPrefabName();

        // Only the "EmptyWeapon" names and the empty string are excluded here; any other held
        // shield is removed and put back in the bag.
        if (offStreamLoader.LeftHand.transform.GetChildCount() > 0)
        {
            if (offStreamLoaderName != "EmptyWeapon" && offStreamLoaderName != "EmptyWeapon(Clone)" && offStreamLoaderName != String.Empty)
            {
                Transform child = offStreamLoader.LeftHand.transform.GetChild(0);

                string tempo = "temp";
                child.name += "temp";
                tempo = child.name;

                offStreamLoader.LeftHand.transform.DetachChildren();

                GameObject temp = GameObject.Find(tempo);
                Destroy(temp);
                offStreamLoader.TypeOFShield("EmptyShield", false);
                AddToInventory(offStreamLoaderName, offStreamLoaderPath, "Shield");
            }
        }
    }

    public void EmptyTorso()
    {
        ArmorLoader offStreamLoader = PlaseOfCollControlers.armorLoader;

        string offStreamLoaderName = offStreamLoader.GetArmorName();
        string offStreamLoaderPath = offStreamLoader.GetArmorPrefabName();

        // There is no name test, so a placeholder armor child is also destroyed and replaced;
        // AddToInventory then filters the "EmptyArmor" name, and nothing enters the bag.
        if (offStreamLoader.Torso.transform.GetChildCount() > 0)
        {
            Transform child = offStreamLoader.Torso.transform.GetChild(0);

            string tempo = "temp";
            child.name += "temp";
            tempo = child.name;

            offStreamLoader.Torso.transform.DetachChildren();

            GameObject temp = GameObject.Find(tempo);
            Destroy(temp);
            offStreamLoader.TypeOFArmor("EmptyArmor", false);
            AddToInventory(offStreamLoaderName, offStreamLoaderPath, "Armor");
        }
    }

    public void EmptyBow()
    {
        BowLoader offStreamLoader = PlaseOfCollControlers.bowLoader;
        string offStreamLoaderPath = offStreamLoader.GetBowPrefabName();
        string offStreamLoaderName = offStreamLoader.GetBowName();

        // Takes the bow off in the same way as EmptyRightHand, but this method adds nothing back
        // to the bag.
        if (offStreamLoader.BowPlace.transform.GetChildCount() > 0)
        {
            if (offStreamLoaderName != "EmptyBow" && offStreamLoaderName != "EmptyBow(Clone)" && offStreamLoaderName != String.Empty)
            {
                Transform child = offStreamLoader.BowPlace.transform.GetChild(0);

                string tempo = "temp";
                child.name += "temp";
                tempo = child.name;

                offStreamLoader.BowPlace.transform.DetachChildren();

                GameObject temp = GameObject.Find(tempo);
                Destroy(temp);

                offStreamLoader.TypeOFBow("EmptyBow", false);

            }
        }
    }

    private bool CheckIsInArray(string name)
    {
        bool result = false;

        // The loop does not stop at the first match; the result is true if any record's item name
        // equals name exactly.
        foreach (object o in objectsInBag)
        {
            string collectName = ((CurentCollected)o).nameOfItem;
            if (collectName == name)
                result = true;
        }

        return result;
    }

    public void AddToInventoryOnStart(string NameOfGameObject, string prefabName, string typeOfCollect)
    {
        // Only the five listed names are checked for duplicates; any other name is always added,
        // even if it is already in the bag.
        bool weaponIsUnique = true;

        if (
            (NameOfGameObject == "ForestBow") ||
            (NameOfGameObject == "Tuzakknife") ||
            (NameOfGameObject == "WoodcutterAx") ||
            (NameOfGameObject == "Buckler") ||
            (NameOfGameObject == "BronzeCuirass") 
            )
            weaponIsUnique = !CheckIsInArray(NameOfGameObject);

        if (weaponIsUnique)
        {

            // This is AddToInventory without the sound: the same placeholder filter, "(Clone)"
            // removal, insert at a free slot and flag update, with the slot taken only when the
            // item passes the duplicate check.
            int i = GetPositionAvailable();

            if (NameOfGameObject != "EmptyArmor" &&
                NameOfGameObject != "EmptyArmor(Clone)" &&
                NameOfGameObject != "EmptyShield" &&
                NameOfGameObject != "EmptyShield(Clone)" &&
                NameOfGameObject != "EmptyWeapon" &&
                NameOfGameObject != "EmptyWeapon(Clone)" &&
                NameOfGameObject != String.Empty &&
                NameOfGameObject != "EmptyBow" &&
                NameOfGameObject != "EmptyBow(Clone)")
            {
                if (prefabName.EndsWith("(Clone)"))
                {
                    prefabName = prefabName.Remove(prefabName.Length - 7, 7);
                }

                if (typeOfCollect == "Weapon")
                {
                    CurentCollected object1 = new CurentCollected();
                    object1.CollectPerabName = prefabName;
                    object1.nameOfItem = NameOfGameObject;
                    object1.typeOfItem = typeOfCollect;

                    objectsInBag.Insert(i, object1);
                    flagAvailable[i] = false;
                }

                if (typeOfCollect == "Shield")
                {
                    CurentCollected object1 = new CurentCollected();
                    object1.CollectPerabName = prefabName;
                    object1.nameOfItem = NameOfGameObject;
                    object1.typeOfItem = typeOfCollect;
                    objectsInBag.Insert(i, object1);
                    flagAvailable[i] = false;
                }

                if (typeOfCollect == "Armor")
                {
                    CurentCollected object1 = new CurentCollected();
                    object1.CollectPerabName = prefabName;
                    object1.nameOfItem = NameOfGameObject;
                    object1.typeOfItem = typeOfCollect;
                    objectsInBag.Insert(i, object1);
                    flagAvailable[i] = false;
                }

                if (typeOfCollect == "Bow")
                {
                    CurentCollected object1 = new CurentCollected();
                    object1.CollectPerabName = prefabName;
                    object1.nameOfItem = NameOfGameObject;
                    object1.typeOfItem = typeOfCollect;
                    objectsInBag.Insert(i, object1);
                    flagAvailable[i] = false;
                }

                if (typeOfCollect == "Other")
                {
                    CurentCollected object1 = new CurentCollected();
                    object1.CollectPerabName = prefabName;
                    object1.nameOfItem = NameOfGameObject;
                    object1.typeOfItem = typeOfCollect;
                    objectsInBag.Insert(i, object1);
                    flagAvailable[i] = false;
                }
            }
        }
    }
}
