/*
 * Equips a named shield in the left hand or, when the carrier is dying, spawns it as a pickup at a
 * marker placed by SetTransform. TypeOFShield is the entry point: EmptyShield clears the hand, and
 * any other name is looked up in the shield groups and matched by name against the Shields
 * prefabs. SelectShieldPrefab returns the previous shield to the inventory, calls BowLoader with
 * EmptyBow and parents the new instance to LeftHand. The shield component then loads its data, and
 * SetShieldStatsToCarrier pushes the stats to the root's UnitStatHero.
 */
using UnityEngine;

public class ShieldLoader : MonoBehaviour
{

    /* POZICIJA NA SVETU, OSOBINE I NAZIV ITEMA
     */
    private GameObject pozOfCollectable;

    /* POZICIJA NA TELU
     */
    public GameObject LeftHand;

    /* ITEM
     * */
    private GameObject shieldCollectable;
    /// <summary>
    /// Prefabs are matched by exact object name, so each name that TypeOFShield uses must exist
    /// here; WoodenShield and ReinforcedWoodenShield both come from the prefab named WoodenShield.
    /// </summary>
    public GameObject[] Shields;
    /// <summary>
    /// Set from outside through SetShieldName, and read when the shield is swapped out as the name
    /// handed to the inventory.
    /// </summary>
    public string ShieldName;
    public int ShieldAttackModifier;
    public int ShieldParryModifier;
    public int ShieldArmorRating;

    public int shieldCollection;
    /// <summary>
    /// Holds the name of the last equipped prefab without the (Clone) suffix; it goes to the
    /// inventory together with ShieldName when that shield is replaced.
    /// </summary>
    public string ShieldPrefabName;

    /// <summary>
    /// These four groups only decide which branch of TypeOFShield handles a name; a name in none of
    /// them does nothing.
    /// </summary>
    string[] AShields = { "GreatShield" };
    string[] BShields = { "WoodenShield", "ReinforcedWoodenShield" };
    string[] CShields = { "ThorwalianShield" };
    string[] DShields = { "Buckler" };

    /// <summary>
    /// False means the current weapon does not allow a shield; equipping a shield while it is false
    /// first swaps the weapon for EmptyWeapon.
    /// </summary>
    public bool WeaponShield = true;



    public void SetWeaponShield(bool canUseShield)
    {
        WeaponShield = canUseShield;
        // Turning the flag off clears the hand at once and returns any held shield to the
        // inventory.
        if(!canUseShield)
            TypeOFShield("EmptyShield", false);
    }

    // Spisak metoda za setovanje polja vezanih za klasu 

    public void SetTransform(float positionCollX, float positionCollY, float positionCollZ, float rotationCollX, float rotationCollY, float rotationCollZ)
    {
        // pozOfCollectable is a bare marker object whose transform stores where a dropped shield
        // will appear; an older marker is removed first.
        if (pozOfCollectable != null)
        {
            Destroy(pozOfCollectable);
        }
        pozOfCollectable = new GameObject();
        pozOfCollectable.transform.position = new Vector3(positionCollX, positionCollY, positionCollZ);
        // Rotate on a freshly created object starts from identity, so the marker ends up with
        // exactly the given Euler angles.
        pozOfCollectable.transform.Rotate(rotationCollX, rotationCollY, rotationCollZ);
    }

    public void SetShieldName(string name)
    {
        ShieldName = name;
    }

    public void SetShieldArmorRating(int TArmorRating)
    {
        ShieldArmorRating = TArmorRating;
    }

    public void SetShieldParryModifier(int TShieldParryModifier)
    {
        ShieldParryModifier = TShieldParryModifier;
    }
    public void SetShieldAttackModifier(int TShieldAttackModifier)
    {
        ShieldAttackModifier = TShieldAttackModifier;
    }

    public void SetShieldStatsToCarrier()
    {
        // The hero is found by the name of the hand's root object, so the root must carry
        // UnitStatHero, and its name must be unique in the scene, or Find may return another
        // object with that name.
        string parent = LeftHand.transform.root.name;
        UnitStatHero hero = GameObject.Find(parent).GetComponent<UnitStatHero>();
        hero.SetShieldAtributes(ShieldName, ShieldAttackModifier, ShieldParryModifier, ShieldArmorRating);
      
    }

    public void SetShieldCollection(int tCollection)
    {
        shieldCollection = tCollection;
    }

    private void SetShieldPrefabName(string TShieldPrefabName)
    {
        ShieldPrefabName = TShieldPrefabName;
    }

    // Spisak metoda za dobijanje vrednosi klasi

    public string GetShieldName()
    {
        return ShieldName;
    }

    public bool GetWeaponShield()
    {
        return WeaponShield;
    }

    public string GetShieldPrefabName()
    {
        return ShieldPrefabName;
    }

    public int GetShieldCollection()
    {
        return shieldCollection;
    }

    /* FUNKCIJA KOJA BIRA SLEDECI ITEM */
    public void TypeOFShield(string someName, bool isDying)
    {
        // Ako je on stavi emptyShield samo ako je prazan hend
        // u suprotnom pocisti hend i stavi emptyShield u ruku
        if (someName == "EmptyShield")
        {
            // Only the first child is checked; if it is already an EmptyShield, with or without
            // the (Clone) suffix, nothing changes.
            if (LeftHand.transform.GetChildCount() != 0)
            {
                Transform child = LeftHand.transform.GetChild(0);
                if (child.name != "EmptyShield" && child.name != "EmptyShield(Clone)")
                {
                    // The shield being removed is added to the inventory here, because
                    // SelectShieldPrefab skips its own inventory step for EmptyShield.
                    Camera.main.GetComponent<InventoryPositionController>().
                                AddToInventory(ShieldName,ShieldPrefabName, "Shield");
                    foreach (GameObject curShield in Shields)
                    {
                        if (curShield.name == "EmptyShield")
                        {
                            SelectShieldPrefab(curShield, someName, isDying);
                            Transform parent = this.transform.root;
                            EmptyShield empty = LeftHand.GetComponentInChildren<EmptyShield>();
                            empty.Load();
                            empty.LoadToCurCollect();

                            // isDying skips the stat update, so a dying carrier's stats are left
                            // as they were.
                            if (!isDying)
                            {
                                SetShieldStatsToCarrier();
                            }
                        }
                    }
                }
            }
            else
            {
                // With an empty hand, the EmptyShield prefab is spawned directly with no inventory
                // step.
                foreach (GameObject curShield in Shields)
                {
                    if (curShield.name == someName)
                    {
                        SelectShieldPrefab(curShield, someName, isDying);
                        Transform parent = this.transform.root;
                        EmptyShield empty = LeftHand.GetComponentInChildren<EmptyShield>();
                        empty.Load();
                        empty.LoadToCurCollect();

                        if (!isDying)
                        {
                            SetShieldStatsToCarrier();
                        }
                    }
                }
            }
        }
        else
        {
            // This runs before any shield is equipped, so the weapon is swapped out first; a drop
            // while dying leaves the weapon as it is.
            if (!WeaponShield && !isDying)
            {
                PlaseOfCollControlers.SetPositionOfWeaponLoaders();
                PlaseOfCollControlers.weaponLoader.TypeOFWeapon("EmptyWeapon", false);
            }
           
            foreach (string curShield in AShields)
            {
                if (someName == curShield)
                {
                    foreach (GameObject Shield in Shields)
                    {
                        if (Shield.name == "GreatShield" && someName == "GreatShield")
                        {
                            // Alive, the shield goes into the hand, loads its data and updates the
                            // carrier's stats. Dying, it is spawned at the marker as a pickup and
                            // only registers its data, so SetTransform must have been called
                            // beforehand.
                            if (!isDying)
                            {
                                SelectShieldPrefab(Shield, someName, isDying);
                                GreatShield clon = LeftHand.GetComponentInChildren<GreatShield>();
                                clon.Load();
                                clon.LoadToCurCollect();
                                SetShieldStatsToCarrier();
                            }
                            else
                            {
                                SelectDeadShieldPrefab(Shield, someName);
                                GreatShield clon = shieldCollectable.GetComponentInChildren<GreatShield>();
                                clon.LoadToCurCollect();
                            }
                        }
                        
                       
                    }
                }
            }

            foreach (string curShield in CShields)
            {
                if (someName == curShield)
                {
                    foreach (GameObject Shield in Shields)
                    {
                        if (Shield.name == "ThorwalianShield" && someName == "ThorwalianShield")
                        {
                            if (!isDying)
                            {
                                SelectShieldPrefab(Shield, someName, isDying);
                                ThorwalianShield clon = LeftHand.GetComponentInChildren<ThorwalianShield>();
                                clon.Load();
                                clon.LoadToCurCollect();
                                SetShieldStatsToCarrier();
                            }
                            else
                            {
                                SelectDeadShieldPrefab(Shield, someName);
                                ThorwalianShield clon = shieldCollectable.GetComponentInChildren<ThorwalianShield>();
                                clon.LoadToCurCollect();
                            }
                        }
                        
                    }
                }
            }
            foreach (string curShield in DShields)
            {
                if (someName == curShield)
                {
                    foreach (GameObject Shield in Shields)
                    {
                        if (Shield.name == "Buckler" && someName == "Buckler")
                        {
                            if (!isDying)
                            {
                                SelectShieldPrefab(Shield, someName, isDying);
                                Buckler clon = LeftHand.GetComponentInChildren<Buckler>();
                                clon.Load();
                                clon.LoadToCurCollect();
                                SetShieldStatsToCarrier();
                            }
                            else
                            {
                                SelectDeadShieldPrefab(Shield, someName);
                                Buckler clon = shieldCollectable.GetComponentInChildren<Buckler>();
                                clon.LoadToCurCollect();
                            }
                        }
                        
                    }
                }
            }
            foreach (string curShield in BShields)
            {
                if (someName == curShield)
                {
                    foreach (GameObject Shield in Shields)
                    {
                        if (Shield.name == "WoodenShield")
                        { 
                            // Both wooden shields spawn from the WoodenShield prefab, and the case
                            // only chooses which component to fetch. That prefab must therefore
                            // also carry a ReinforcedWoodenShield component, and ShieldPrefabName
                            // ends up as WoodenShield for either.
                            switch(someName)
                            {
                                case "WoodenShield":
                                    if (!isDying)
                                    {
                                    SelectShieldPrefab(Shield, someName, isDying);
                                    WoodenShield clon = LeftHand.GetComponentInChildren<WoodenShield>();
                                    clon.Load();
                                    clon.LoadToCurCollect();
                                    SetShieldStatsToCarrier();
                                    }
                                    else
                                    {
                                        SelectDeadShieldPrefab(Shield, someName);
                                    WoodenShield clon = shieldCollectable.GetComponentInChildren<WoodenShield>();
                                    clon.LoadToCurCollect();
                                    }
                                break;
                                case "ReinforcedWoodenShield":
                                    if (!isDying)
                                    {
                                    SelectShieldPrefab(Shield, someName, isDying);
                                    ReinforcedWoodenShield clon = LeftHand.GetComponentInChildren<ReinforcedWoodenShield>();
                                    clon.Load();
                                    clon.LoadToCurCollect();
                                    SetShieldStatsToCarrier();
                                    }
                                    else
                                    {

                                        SelectDeadShieldPrefab(Shield, someName);
                                    ReinforcedWoodenShield clon = shieldCollectable.GetComponentInChildren<ReinforcedWoodenShield>();
                                    clon.LoadToCurCollect();
                                    }
                                break;
                            }
                        }
                    }
                }
            }
           
        }

    }

    /* CIL OVE FUNKCIJE JE DA GENERATE CURENT GAME OBJECT I DA SE KORISTE ZA KORISCENJE DRUGIH POZICIJA I ITEMA U SCENI */
    private void SelectShieldPrefab(GameObject whitchPrefab, string someName, bool isDying)
    {

        // The currently held shield is returned to the inventory before it is replaced; this step
        // is skipped for EmptyShield, for an empty ShieldName and for the name EmptyBow.
        if(someName != "EmptyShield" && ShieldName != "EmptyBow" && ShieldName != string.Empty)
            Camera.main.transform.GetComponent<InventoryPositionController>().
                            AddToInventory( ShieldName, ShieldPrefabName, "Shield");
        for (int i = 0; i < Shields.Length; i++)
        {
            // Every entry whose name equals the requested prefab is processed, so a duplicate name
            // in Shields spawns twice.
            if (Shields[i].name == whitchPrefab.name && whitchPrefab.name != "EmptyShield" && whitchPrefab.name != "EmptyShield(Clone)")
            {
                int cnt = LeftHand.transform.GetChildCount();
                if (cnt > 0)
                {
                   for (int j = 0; j < cnt; j++)
                   {
                       Destroy(LeftHand.transform.GetChild(j).gameObject);
                   }
                   // Destroy only takes effect at the end of the frame, so the old children are
                   // also detached; this makes the later GetComponentInChildren on LeftHand find
                   // the new shield rather than the old one.
                   LeftHand.transform.DetachChildren();
                }
                // A shield and a bow share the hand, so the bow slot is set to EmptyBow; this
                // needs a BowLoader on the same object.
                transform.GetComponent<BowLoader>().TypeOFBow("EmptyBow", false);
                Transform clon =  this.LeftHand.transform;
                clon.rotation = this.LeftHand.transform.rotation;
                GameObject instance = (GameObject)Instantiate(Shields[i], clon.position, clon.rotation);
                // Unity appends (Clone), seven characters, to instantiated names, and cutting them
                // restores the prefab name: for example, GreatShield(Clone) has 18 characters, and
                // Remove(11) leaves GreatShield.
                instance.name = instance.name.Remove(instance.name.Length - 7);
                // The shield is spawned at the hand's position and rotation and then parented, so
                // it keeps that pose relative to the hand.
                instance.transform.parent = LeftHand.transform;
                if (someName != "EmptyShield")
                {
                    // The held shield's ShieldCollider child is switched off; the prefab must have
                    // a child with exactly that name, or FindChild returns null and this line
                    // throws.
                    instance.transform.FindChild("ShieldCollider").gameObject.SetActive(false);
                }
                SetShieldPrefabName(whitchPrefab.name);
            }
            else if (whitchPrefab.name == "EmptyShield" && Shields[i].name == whitchPrefab.name)
            {
                // For EmptyShield the old children are destroyed but not detached, and there is no
                // bow change or collider change.
                int cnt = LeftHand.transform.GetChildCount();
                if (cnt > 0)
                {
                    for (int j = 0; j < cnt; j++)
                    {
                        Destroy(LeftHand.transform.GetChild(j).gameObject);
                    }
                }
                Transform clon = this.LeftHand.transform;
                clon.rotation = this.LeftHand.transform.rotation;
                GameObject instance = (GameObject)Instantiate(Shields[i], clon.position, clon.rotation);
                instance.name = instance.name.Remove(instance.name.Length - 7);
                instance.transform.parent = LeftHand.transform;
                SetShieldPrefabName(whitchPrefab.name);
            }
        }

    }


    private void SelectDeadShieldPrefab(GameObject whitchPrefab, string someName)
    {

        for (int i = 0; i < Shields.Length; i++)
        {
            if (Shields[i].name == whitchPrefab.name && whitchPrefab.name != "EmptyShield" && whitchPrefab.name != "EmptyShield(Clone)")
            {
                Transform coll = pozOfCollectable.transform;
                // The marker has no parent, so its local rotation equals its world rotation.
                coll.rotation = pozOfCollectable.transform.localRotation; ;
                shieldCollectable = (GameObject)Instantiate(Shields[i], coll.position, coll.rotation);
                shieldCollectable.name = shieldCollectable.name.Remove(shieldCollectable.name.Length - 7);
                // CollectableEffect is added only to dropped copies, not to shields held in the
                // hand.
                shieldCollectable.AddComponent<CollectableEffect>();
                // The drop uses up the marker, so each drop needs its own SetTransform call.
                Destroy(pozOfCollectable);
            }
        }



    }
}
