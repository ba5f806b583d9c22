/*
 * Spawns a health or mana bottle as a pickup in the world. SetTransform first places an empty
 * marker object; TypeOFOther then checks the requested name, instantiates a prefab at the marker,
 * attaches a CollectableEffect, and has the bottle component of the requested type call
 * LoadToCurCollect. The marker is state shared between the two calls, so SetTransform must come
 * first each time.
 */
using UnityEngine;

public class OtherLoader : MonoBehaviour {
    private GameObject pozOfCollectable;
    public GameObject[] Others;

    /// <summary>
    /// TypeOFOther accepts only these four names; any other name spawns nothing.
    /// </summary>
    string[] others = { "HealthBottleLarge", "HealthBottleSmall", "ManaBottleLarge", "ManaBottleSmall" };
    private GameObject otherCollectable;
    private int quantityOf;

    public void SetTransform(float positionCollX, float positionCollY, float positionCollZ, float rotationCollX, float rotationCollY, float rotationCollZ)
    {
        // Any marker left from an earlier call is removed, so only one exists at a time.
        if (pozOfCollectable != null)
        {
            Destroy(pozOfCollectable);
        }
        pozOfCollectable = new GameObject();
        pozOfCollectable.transform.position = new Vector3(positionCollX, positionCollY, positionCollZ);
        // Only the position arguments are used; the orientation is set to (270, 0, 0) whatever
        // rotation arguments are passed.
        pozOfCollectable.transform.eulerAngles = new Vector3(270, 0, 0);
        
    }

    public void TypeOFOther(string someName)
    {
        foreach (string curOthers in others)
        {
            if (someName == curOthers)
            {
                foreach (GameObject curShield in Others)
                {
                    // All four bottle kinds spawn from the one prefab named manaBottle in Others,
                    // and the switch only decides which component is fetched from it. That prefab
                    // must therefore carry the component matching the chosen name on itself or a
                    // child; otherwise GetComponentInChildren yields null and the following
                    // LoadToCurCollect call throws.
                    if (curShield.name == "manaBottle")
                    {
                        switch (someName)
                        {
                            case "HealthBottleLarge":
                            {
                                SelectDeadOtherPrefab(curShield, someName);
                                HealthBottleLarge other = otherCollectable.GetComponentInChildren<HealthBottleLarge>();
                                other.LoadToCurCollect();
                                break;
                            }
                            case "HealthBottleSmall":
                            {
                                SelectDeadOtherPrefab(curShield, someName);
                                HealthBottleSmall othe = otherCollectable.GetComponentInChildren<HealthBottleSmall>();
                                othe.LoadToCurCollect();
                                break;
                            }
                            case "ManaBottleLarge":
                            {
                                SelectDeadOtherPrefab(curShield, someName);
                                ManaBottleLarge others = otherCollectable.GetComponentInChildren<ManaBottleLarge>();
                                others.LoadToCurCollect();
                                break;
                            }
                            case "ManaBottleSmall":
                            {
                                SelectDeadOtherPrefab(curShield, someName);
                                ManaBottleSmall other = otherCollectable.GetComponentInChildren<ManaBottleSmall>();
                                other.LoadToCurCollect();
                                break;
                            }
                        }

                    }
                }
            }
        }

    }

    private void SelectDeadOtherPrefab(GameObject whitchPrefab, string someName)
    {
        for (int i = 0; i < Others.Length; i++)
        {
            if (Others[i].name == whitchPrefab.name)
            {
                // Reads the marker placed by SetTransform; if none has been placed, this throws.
                Transform Coll = pozOfCollectable.transform;
                Coll.rotation = pozOfCollectable.transform.rotation;
                otherCollectable = (GameObject)Instantiate(Others[i], Coll.position, Coll.rotation);
                otherCollectable.AddComponent<CollectableEffect>();
                // The spawn uses up the marker, so a spawn in a later frame needs a new
                // SetTransform call.
                Destroy(pozOfCollectable);
            }
        }


    }
    
}
