/*
 * Equips weapon prefabs, chosen by name, into the hero's right hand, and spawns a collectable copy
 * of a weapon when its carrier dies. TypeOFWeapon is the entry point. It gets a prefab from
 * GetWeaponGO, which caches prefabs loaded from Resources. SelectPrefab then swaps the hand's
 * children for a new instance, or SelectDeadPrefab places a loose instance at the marker that
 * SetTransform recorded. The weapon script on the new instance is then told to load, and
 * SetWeaponStatsToCarrier passes this component's stat fields to UnitStatHero on the hand's root.
 * Any dying call must come after a SetTransform call.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;




public class WeaponLoader : MonoBehaviour
{

	/// <summary>
	/// Prefabs loaded by GetWeaponGO, matched by GameObject name so that later requests for the
	/// same weapon skip Resources.Load; entries are only added, never removed.
	/// </summary>
	private ArrayList Weapons = new ArrayList();
	/// <summary>
	/// Not read anywhere in this component; only RightHand is used as the weapon parent.
	/// </summary>
	public GameObject HeroMagicHand;
	/// <summary>
	/// Empty marker object whose position and rotation say where a dropped weapon appears.
	/// SetTransform creates it and SelectDeadPrefab destroys it after use, so each drop needs a
	/// fresh SetTransform call.
	/// </summary>
	private GameObject pozOfCollectable;
	/// <summary>
	/// Parent for the equipped weapon instance. SelectPrefab destroys all of its children on every
	/// real equip, and its transform root must carry UnitStatHero for SetWeaponStatsToCarrier to
	/// work.
	/// </summary>
	public GameObject RightHand;
	/// <summary>
	/// Most recent dropped instance made by SelectDeadPrefab; the dying branches of TypeOFWeapon
	/// read the weapon script from it right after it is spawned.
	/// </summary>
	private GameObject weaponCollectable;
	public string WeaponName;
	public int WeaponTP;
	public int[] WeaponTP_ST;
	/// <summary>
	/// Read by the getters as index 0 for the attack modifier and index 1 for the parry modifier,
	/// so it needs at least two elements before either getter is called.
	/// </summary>
	public int[] WeaponWM;
	public int WeaponLength;
	/// <summary>
	/// Defaults to true until SetWeaponShield changes it.
	/// </summary>
	public bool WeaponShield=true;
	public int[] WeaponHP;
	public string WeaponType;
	/// <summary>
	/// Set to true when SelectPrefab equips a real weapon and to false when it equips EmptyWeapon;
	/// UnitStatHero receives it through SetWeaponStatsToCarrier.
	/// </summary>
	private bool rightArmOcupied;
	/// <summary>
	/// Holds the name of the prefab last equipped by SelectPrefab. Inventory entries and carrier
	/// stats use it, and it stays unchanged on the dying path.
	/// </summary>
	public string WeaponPrefabName;
	public int weaponCollection;

	public void SetWeaponName (string name)
	{
		WeaponName = name;
	}

    public void SetCollection(int tCollection)
    {
        weaponCollection = tCollection;
    }
	
	public void SetWeaponTP (int tp)
	{
		WeaponTP = tp;

	}
	
	public void SetWeaponTP_ST (int[] tpST)
	{
		WeaponTP_ST = tpST;


	}
	
	public void SetWeaponWM (int[] twm)
	{
		WeaponWM = twm;
	}

	public void SetWeaponLength (int len)
	{
		WeaponLength = len;
	}
	
	public void SetWeaponShield (bool shild)
	{
		// Besides storing the flag, the value is pushed on to the shield loader.
		// SetPositionOfShieldLoaders runs first, before shieldLoader is read on the next line.
		WeaponShield = shild;
		
        PlaseOfCollControlers.SetPositionOfShieldLoaders();

		PlaseOfCollControlers.shieldLoader.SetWeaponShield(WeaponShield);
		
	}
	
	public void SetWeaponHP (int[] hp)
	{
		WeaponHP = hp;
	}
	
	public void SetWeaponType (string tipe)
	{
		WeaponType = tipe;
	}
	
	/// <summary>
	/// Records the spot for the next dropped weapon. Rotate applies the three Euler angles, in
	/// degrees, to the new object's identity rotation.
	/// </summary>
	public void SetTransform (float positionCollX, float positionCollY, float positionCollZ, float rotationCollX,
			float rotationCollY, float rotationCollZ)
	{
		// Destroys any earlier unused marker, so only one pending drop position exists at a time.
		// A marker already destroyed by SelectDeadPrefab compares equal to null here and is
		// skipped.
		if(pozOfCollectable != null){
			Destroy(pozOfCollectable);
		}
		pozOfCollectable = new GameObject ();
		pozOfCollectable.transform.position = new Vector3 (positionCollX, positionCollY, positionCollZ);
		pozOfCollectable.transform.Rotate (rotationCollX, rotationCollY, rotationCollZ);
	}

	public string GetWeaponName ()
	{
		return WeaponName;
	}
	
	public int GetWeaponTP ()
	{
		return WeaponTP;
	}
	
	/// <summary>
	/// Throws if WeaponWM is unset or empty; GetWeaponParryModifier also throws if it has only one
	/// element.
	/// </summary>
	public int GetWeaponAttackModifier ()
	{
		return WeaponWM [0];
	}
	
	public int GetWeaponParryModifier ()
	{
		return WeaponWM [1];
	}
	
	public int GetWeaponLength ()
	{
		return WeaponLength;
	}
	
	public bool GetCanUseShield ()
	{
		return WeaponShield;
	}
	
	public int[] GetWeaponHitPoints ()
	{
		return WeaponHP; 
	}
	
	public string GetWeaponType ()
	{
		return WeaponType;
	}

	/// <summary>
	/// Sends the current field values as they stand at the moment of the call. If the root of
	/// RightHand has no UnitStatHero, GetComponent returns null and this line throws.
	/// </summary>
	public void SetWeaponStatsToCarrier ()
	{
		RightHand.transform.root.GetComponent<UnitStatHero>().SetWeaponAtributes(WeaponPrefabName,WeaponName,WeaponTP_ST,WeaponWM,WeaponHP,rightArmOcupied);
	}

	private void SetWeaponPrefabName (string TWeaponPrefabName)
	{
		WeaponPrefabName = TWeaponPrefabName;
	}

	public string GetWeaponPrefabName ()
	{
		return WeaponPrefabName;
	}

	/// <summary>
	/// someName picks the weapon. With isDying false the weapon goes into the hand and the
	/// carrier's stats are updated; with isDying true, named weapons are spawned loose at the
	/// SetTransform marker instead. Names not handled by either branch do nothing.
	/// </summary>
	public void TypeOFWeapon (string someName, bool isDying)
	{
		// The exact, case-sensitive name EmptyWeapon unequips. In the dying case the hand is still
		// emptied, but the carrier stats are not sent.
		if (someName == "EmptyWeapon")
		{
			// GetChildCount is the older Unity form of childCount. When the hand has no children,
			// the else branch below equips EmptyWeapon without touching the inventory.
			if (RightHand.transform.GetChildCount () != 0)
			{
				Transform weaponW = RightHand.transform.GetChild (0);
				// If the hand already holds EmptyWeapon, under either its stripped name or its
				// clone name, nothing happens at all.
				if (weaponW.name != "EmptyWeapon" && weaponW.name != "EmptyWeapon(Clone)")
				{
					// This is the only inventory add on this path. SelectPrefab skips its own add
					// whenever someName is EmptyWeapon, so the held weapon is stored once.
					Camera.main.transform.GetComponent<InventoryPositionController>().AddToInventory (WeaponName, WeaponPrefabName, "Weapon");

					GameObject tWeapon = GetWeaponGO(someName);

					SelectPrefab (tWeapon, someName);

					Transform heroRootTf = this.transform.root;

					// Must run after SelectPrefab, because the EmptyWeapon script is looked up on
					// the instance SelectPrefab has just parented to the hand.
					EmptyWeapon weapScr = RightHand.GetComponentInChildren<EmptyWeapon>();
					weapScr.Load();
					weapScr.LoadToCurCollect();

					if (!isDying)
					{
						// Repeats the name that SelectPrefab already stored through
						// SetWeaponPrefabName, since both come from the same prefab object.
						WeaponPrefabName = tWeapon.name;
						SetWeaponStatsToCarrier();
					}
				}
			} else
				{

					GameObject tWeapon = GetWeaponGO(someName);

					SelectPrefab (tWeapon, someName);

					Transform heroRootTf = this.transform.root;

					EmptyWeapon weapScr = RightHand.GetComponentInChildren<EmptyWeapon>();
					weapScr.Load();
					weapScr.LoadToCurCollect();


					if (!isDying)
					{
						WeaponPrefabName = tWeapon.name;

						SetWeaponStatsToCarrier();
					}
				}

		}
		else
			switch (someName)
		{
		// Every non-Spec case follows one pattern. When alive, it equips the prefab, has the
		// script on the new hand instance run Load and LoadToCurCollect, and then sends the stats
		// to the carrier. When dying, it spawns a loose copy and runs only LoadToCurCollect on
		// that copy's script.
		case "ArcherSword":
			GameObject weaponArcherS = GetWeaponGO(someName);
			if (!isDying) 
			{
				// SelectPrefab has to come first, because the script lookup on the next line
				// searches the hand's children for the new instance.
				SelectPrefab (weaponArcherS, someName);
				ArcherSword archSword = RightHand.GetComponentInChildren<ArcherSword> ();
				archSword.Load ();
				WeaponPrefabName = weaponArcherS.name;
				archSword.LoadToCurCollect();
				SetWeaponStatsToCarrier ();
			} else
			{
				// Relies on pozOfCollectable from an earlier SetTransform call; without one,
				// SelectDeadPrefab throws on its first use of the marker.
				SelectDeadPrefab (weaponArcherS, someName);
				// Searches the loose copy just stored in weaponCollectable rather than the hand,
				// which is left untouched when dying.
				ArcherSword archSword = weaponCollectable.GetComponentInChildren<ArcherSword> ();
				archSword.LoadToCurCollect();
			}
			break;

		case "AternaLongSword":
			GameObject weaponAternaLS = GetWeaponGO(someName);
			if (!isDying) 
			{
				SelectPrefab (weaponAternaLS, someName);
				AternaLongSword aternaLSsScript = RightHand.GetComponentInChildren<AternaLongSword> ();
				aternaLSsScript.Load ();
				WeaponPrefabName = weaponAternaLS.name;
				aternaLSsScript.LoadToCurCollect();
				SetWeaponStatsToCarrier ();
			} else
			{
				SelectDeadPrefab (weaponAternaLS, someName);
				AternaLongSword aternaLSsScript = weaponCollectable.GetComponentInChildren<AternaLongSword> ();
				aternaLSsScript.LoadToCurCollect();
			}
			break;

		case "BarbarianAx":
			GameObject weaponBarbarianA = GetWeaponGO(someName);
			if (!isDying) 
			{
				SelectPrefab (weaponBarbarianA, someName);
				BarbarianAx barbarianAScr = RightHand.GetComponentInChildren<BarbarianAx> ();
				barbarianAScr.Load ();
				WeaponPrefabName = weaponBarbarianA.name;
				barbarianAScr.LoadToCurCollect();
				SetWeaponStatsToCarrier ();
			} else
			{
				SelectDeadPrefab (weaponBarbarianA, someName);
				BarbarianAx barbarianAScr = weaponCollectable.GetComponentInChildren<BarbarianAx> ();
				barbarianAScr.LoadToCurCollect();
			}
			break;
			
		// Spec cases use the base weapon prefab, because GetWeaponGO maps SpecBarbarianAx to the
		// BarbarianAx path. They call LoadSpec instead of Load and LoadToCurCollect, and they do
		// not assign WeaponPrefabName here, so it holds the base prefab name set by SelectPrefab.
		case "SpecBarbarianAx":
			GameObject specWeaponBarbarianA = GetWeaponGO(someName);
			if (!isDying) 
			{
				SelectPrefab (specWeaponBarbarianA, someName);
				SpecBarbarianAx barbarianAScr = RightHand.GetComponentInChildren<SpecBarbarianAx> ();
				barbarianAScr.LoadSpec ();
				// Sends the stats only in the alive branch; the dying branch only spawns and loads
				// the loose copy.
				SetWeaponStatsToCarrier ();
			} else
			{
				SelectDeadPrefab (specWeaponBarbarianA, someName);
				SpecBarbarianAx barbarianAScr = weaponCollectable.GetComponentInChildren<SpecBarbarianAx> ();
				barbarianAScr.LoadSpec ();
			}
			break;

		case "BastardSword":
			GameObject weaponB7astardS = GetWeaponGO(someName);
			if (!isDying) 
			{
				SelectPrefab (weaponB7astardS, someName);
				BastardSword bastardSwordScr = RightHand.GetComponentInChildren<BastardSword> ();
				bastardSwordScr.Load ();
				WeaponPrefabName = weaponB7astardS.name;
				bastardSwordScr.LoadToCurCollect();
				SetWeaponStatsToCarrier ();
			} else
			{
				SelectDeadPrefab (weaponB7astardS, someName);
				BastardSword bastardSwordScr = weaponCollectable.GetComponentInChildren<BastardSword> ();
				bastardSwordScr.LoadToCurCollect();
			}
			break;
			
		case "BroadSword":
			GameObject weaponBroadS = GetWeaponGO(someName);
			if (!isDying) 
			{
				SelectPrefab (weaponBroadS, someName);
				BroadSword broadSwordScr = RightHand.GetComponentInChildren<BroadSword> ();
				broadSwordScr.Load ();
				WeaponPrefabName = weaponBroadS.name;
				broadSwordScr.LoadToCurCollect();
				SetWeaponStatsToCarrier ();
			} else
			{
				SelectDeadPrefab (weaponBroadS, someName);
				BroadSword broadSwordScr = weaponCollectable.GetComponentInChildren<BroadSword> ();
				broadSwordScr.LoadToCurCollect();
			}
			break;
		// The switch labels must match the GetWeaponGO labels exactly. A case listed here but
		// missing there would get a null prefab and throw inside SelectPrefab.
		case "Clymore":
			GameObject weaponClymore = GetWeaponGO(someName);
			if (!isDying) 
			{
				SelectPrefab (weaponClymore, someName);
				Clymore clymoreScr = RightHand.GetComponentInChildren<Clymore> ();
				clymoreScr.Load ();
				WeaponPrefabName = weaponClymore.name;
				clymoreScr.LoadToCurCollect();
				SetWeaponStatsToCarrier ();
			} else
			{
				SelectDeadPrefab (weaponClymore, someName);
				Clymore clymoreScr = weaponCollectable.GetComponentInChildren<Clymore> ();
				clymoreScr.LoadToCurCollect();
			}
			break;
			
		case "Confederate":
			GameObject weaponConfederate = GetWeaponGO(someName);
			if (!isDying) 
			{
				SelectPrefab (weaponConfederate, someName);
				Confederate confederateScr = RightHand.GetComponentInChildren<Confederate> ();
				confederateScr.Load ();
				WeaponPrefabName = weaponConfederate.name;
				confederateScr.LoadToCurCollect();
				SetWeaponStatsToCarrier ();
			} else
			{
				SelectDeadPrefab (weaponConfederate, someName);
				Confederate confederateScr = weaponCollectable.GetComponentInChildren<Confederate> ();
				confederateScr.LoadToCurCollect();
			}
			break;
			
		case "DusanSilni":
			GameObject weaponDusanSilni = GetWeaponGO(someName);
			if (!isDying) 
			{
				SelectPrefab (weaponDusanSilni, someName);
				DusanSilni dusanSilniScr = RightHand.GetComponentInChildren<DusanSilni> ();
				dusanSilniScr.Load ();
				WeaponPrefabName = weaponDusanSilni.name;
				dusanSilniScr.LoadToCurCollect();
				SetWeaponStatsToCarrier ();
			} else
			{
				SelectDeadPrefab (weaponDusanSilni, someName);
				DusanSilni dusanSilniScr = weaponCollectable.GetComponentInChildren<DusanSilni> ();
				dusanSilniScr.LoadToCurCollect();
			}
			break;
		case "Dwarfmaller":
			GameObject weaponDwarfmaller = GetWeaponGO(someName);
			if (!isDying) 
			{
				SelectPrefab (weaponDwarfmaller, someName);
				Dwarfmaller dwarfmallerScr = RightHand.GetComponentInChildren<Dwarfmaller> ();
				dwarfmallerScr.Load ();
				WeaponPrefabName = weaponDwarfmaller.name;
				dwarfmallerScr.LoadToCurCollect();
				SetWeaponStatsToCarrier ();
			} else
			{
				SelectDeadPrefab (weaponDwarfmaller, someName);
				Dwarfmaller dwarfmallerScr = weaponCollectable.GetComponentInChildren<Dwarfmaller> ();
				dwarfmallerScr.LoadToCurCollect();
			}
			break;
			
		// Same Spec pattern: the Dwarfmaller prefab with the SpecDwarfmaller script and LoadSpec.
		case "SpecDwarfmaller":
			GameObject specWeaponDwarfmaller = GetWeaponGO(someName);
			if (!isDying) 
			{
				SelectPrefab (specWeaponDwarfmaller, someName);
				SpecDwarfmaller dwarfmallerScr = RightHand.GetComponentInChildren<SpecDwarfmaller> ();
				dwarfmallerScr.LoadSpec ();
				SetWeaponStatsToCarrier ();
			} else
			{
				SelectDeadPrefab (specWeaponDwarfmaller, someName);
				SpecDwarfmaller dwarfmallerScr = weaponCollectable.GetComponentInChildren<SpecDwarfmaller> ();
				dwarfmallerScr.LoadSpec();
			}
			break;
			
		case "Gladius":
			GameObject weaponGladius = GetWeaponGO(someName);
			if (!isDying) 
			{
				SelectPrefab (weaponGladius, someName);
				Gladius gladiusScr = RightHand.GetComponentInChildren<Gladius> ();
				gladiusScr.Load ();
				WeaponPrefabName = weaponGladius.name;
				gladiusScr.LoadToCurCollect();
				SetWeaponStatsToCarrier ();
			} else
			{
				SelectDeadPrefab (weaponGladius, someName);
				Gladius gladiusScr = weaponCollectable.GetComponentInChildren<Gladius> ();
				gladiusScr.LoadToCurCollect();
			}
			break;
			
		case "GreatSword":
			GameObject weaponGreatSword = GetWeaponGO(someName);
			if (!isDying) 
			{
				SelectPrefab (weaponGreatSword, someName);
				GreatSword greatSwordScr= RightHand.GetComponentInChildren<GreatSword> ();
				greatSwordScr.Load ();
				WeaponPrefabName = weaponGreatSword.name;
				greatSwordScr.LoadToCurCollect();
				SetWeaponStatsToCarrier ();
			} else
			{
				SelectDeadPrefab (weaponGreatSword, someName);
				GreatSword greatSwordScr = weaponCollectable.GetComponentInChildren<GreatSword> ();
				greatSwordScr.LoadToCurCollect();
			}
			break;

		case "Gruufhai":
			GameObject weaponGruufhai = GetWeaponGO(someName);
			if (!isDying) 
			{
				SelectPrefab (weaponGruufhai, someName);
				Gruufhai gruufhaiScr = RightHand.GetComponentInChildren<Gruufhai> ();
				gruufhaiScr.Load ();
				WeaponPrefabName = weaponGruufhai.name;
				gruufhaiScr.LoadToCurCollect();
				SetWeaponStatsToCarrier ();
			} else
			{
				SelectDeadPrefab (weaponGruufhai, someName);
				Gruufhai gruufhaiScr = weaponCollectable.GetComponentInChildren<Gruufhai> ();
				gruufhaiScr.LoadToCurCollect();
			}
			break;

		case "SpecGruufhai":
			GameObject specWeaponGruufhai = GetWeaponGO(someName);
			if (!isDying) 
			{
				SelectPrefab (specWeaponGruufhai, someName);
				SpecGruufhai gruufhaiScr = RightHand.GetComponentInChildren<SpecGruufhai> ();
				gruufhaiScr.LoadSpec ();
				SetWeaponStatsToCarrier ();
			} else
			{
				SelectDeadPrefab (specWeaponGruufhai, someName);
				SpecGruufhai gruufhaiScr = weaponCollectable.GetComponentInChildren<SpecGruufhai> ();
				gruufhaiScr.LoadSpec();
			}
			break;
		case "HandAndAHalfSword":
			GameObject handAndAHalfSword = GetWeaponGO(someName);
			if (!isDying) 
			{
				SelectPrefab (handAndAHalfSword, someName);
				HandAndAHalfSword handAndAHalfSwordScript = RightHand.GetComponentInChildren<HandAndAHalfSword> ();
				handAndAHalfSwordScript.Load ();
				WeaponPrefabName = handAndAHalfSword.name;
				handAndAHalfSwordScript.LoadToCurCollect();
				SetWeaponStatsToCarrier ();
			} else
			{
				SelectDeadPrefab (handAndAHalfSword, someName);
				HandAndAHalfSword handAndAHalfSwordScript = weaponCollectable.GetComponentInChildren<HandAndAHalfSword> ();
				handAndAHalfSwordScript.LoadToCurCollect();
			}
			break;
		case "KnightSword":
			GameObject knightSword = GetWeaponGO(someName);
			if (!isDying) 
			{
				SelectPrefab (knightSword, someName);
				KnightSword knightSwordScript = RightHand.GetComponentInChildren<KnightSword> ();
				knightSwordScript.Load ();
				WeaponPrefabName = knightSword.name;
				knightSwordScript.LoadToCurCollect();
				SetWeaponStatsToCarrier ();
			} else
			{
				SelectDeadPrefab (knightSword, someName);
				KnightSword knightSwordScript = weaponCollectable.GetComponentInChildren<KnightSword> ();
				knightSwordScript.LoadToCurCollect();
			}
			break;
		case "Mace":
			GameObject mace = GetWeaponGO(someName);
			if (!isDying) 
			{
				SelectPrefab (mace, someName);
				Mace maceScript = RightHand.GetComponentInChildren<Mace> ();
				maceScript.Load ();
				WeaponPrefabName = mace.name;
				maceScript.LoadToCurCollect();
				SetWeaponStatsToCarrier ();
			} else
			{
				SelectDeadPrefab (mace, someName);
				Mace maceScript = weaponCollectable.GetComponentInChildren<Mace> ();
				maceScript.LoadToCurCollect();
			}
			break;
		case "Mallet":
			GameObject mallet = GetWeaponGO(someName);
			if (!isDying) 
			{
				SelectPrefab (mallet, someName);
				Mallet malletScript = RightHand.GetComponentInChildren<Mallet> ();
				malletScript.Load ();
				WeaponPrefabName = mallet.name;
				malletScript.LoadToCurCollect();
				SetWeaponStatsToCarrier ();
			} else
			{
				SelectDeadPrefab (mallet, someName);
				Mallet malletScript = weaponCollectable.GetComponentInChildren<Mallet> ();
				malletScript.LoadToCurCollect();
			}
			break;
		// Same Spec pattern, using the Mallet prefab and the SpecMallet script.
		case "SpecMallet":
			GameObject specMallet = GetWeaponGO(someName);
			if (!isDying) 
			{
				SelectPrefab (specMallet, someName);
				SpecMallet malletScript = RightHand.GetComponentInChildren<SpecMallet> ();
				malletScript.LoadSpec ();
				SetWeaponStatsToCarrier ();
			} else
			{
				SelectDeadPrefab (specMallet, someName);
				SpecMallet malletScript = weaponCollectable.GetComponentInChildren<SpecMallet> ();
				malletScript.LoadSpec();
			}
			break;
		case "Mormacil":
			GameObject mormacil = GetWeaponGO(someName);
			if (!isDying) 
			{
				SelectPrefab (mormacil, someName);
				Mormacil mormacilScript = RightHand.GetComponentInChildren<Mormacil> ();
				mormacilScript.Load ();
				WeaponPrefabName = mormacil.name;
				mormacilScript.LoadToCurCollect();
				SetWeaponStatsToCarrier ();
			} else
			{
				SelectDeadPrefab (mormacil, someName);
				Mormacil mormacilScript = weaponCollectable.GetComponentInChildren<Mormacil> ();
				mormacilScript.LoadToCurCollect();
			}
			break;
		case "Nightwind":
			GameObject nightwind = GetWeaponGO(someName);
			if (!isDying) 
			{
				SelectPrefab (nightwind, someName);
				Nightwind nightwindScript = RightHand.GetComponentInChildren<Nightwind> ();
				nightwindScript.Load ();
				WeaponPrefabName = nightwind.name;
				nightwindScript.LoadToCurCollect();
				SetWeaponStatsToCarrier ();
			} else
			{
				SelectDeadPrefab (nightwind, someName);
				Nightwind nightwindScript = weaponCollectable.GetComponentInChildren<Nightwind> ();
				nightwindScript.LoadToCurCollect();
			}
			break;
		case "Orknose":
			GameObject orknose = GetWeaponGO(someName);
			if (!isDying) 
			{
				SelectPrefab (orknose, someName);
				Orknose orknoseScript = RightHand.GetComponentInChildren<Orknose> ();
				orknoseScript.Load ();
				WeaponPrefabName = orknose.name;
				orknoseScript.LoadToCurCollect();
				SetWeaponStatsToCarrier ();
			} else
			{
				SelectDeadPrefab (orknose, someName);
				Orknose orknoseScript = weaponCollectable.GetComponentInChildren<Orknose> ();
				orknoseScript.LoadToCurCollect();
			}
			break;
		case "SpecOrknose":
			GameObject specOrknose = GetWeaponGO(someName);
			if (!isDying) 
			{
				SelectPrefab (specOrknose, someName);
				SpecOrknose orknoseScript = RightHand.GetComponentInChildren<SpecOrknose> ();
				orknoseScript.LoadSpec ();
				SetWeaponStatsToCarrier ();
			} else
			{
				SelectDeadPrefab (specOrknose, someName);
				SpecOrknose orknoseScript = weaponCollectable.GetComponentInChildren<SpecOrknose> ();
				orknoseScript.LoadSpec();
			}
			break;
		case "OrlujskiCar":
			GameObject orlujskiCar = GetWeaponGO(someName);
			if (!isDying) 
			{
				SelectPrefab (orlujskiCar, someName);
				OrlujskiCar orlujskiCarScript = RightHand.GetComponentInChildren<OrlujskiCar> ();
				orlujskiCarScript.Load ();
				WeaponPrefabName = orlujskiCar.name;
				orlujskiCarScript.LoadToCurCollect();
				SetWeaponStatsToCarrier ();
			} else
			{
				SelectDeadPrefab (orlujskiCar, someName);
				OrlujskiCar orlujskiCarScript = weaponCollectable.GetComponentInChildren<OrlujskiCar> ();
				orlujskiCarScript.LoadToCurCollect();
			}
			break;
		case "Pailos":
			GameObject pailos = GetWeaponGO(someName);
			if (!isDying) 
			{
				SelectPrefab (pailos, someName);
				Pailos pailosScript = RightHand.GetComponentInChildren<Pailos> ();
				pailosScript.Load ();
				WeaponPrefabName = pailos.name;
				pailosScript.LoadToCurCollect();
				SetWeaponStatsToCarrier ();
			} else
			{
				SelectDeadPrefab (pailos, someName);
				Pailos pailosScript = weaponCollectable.GetComponentInChildren<Pailos> ();
				pailosScript.LoadToCurCollect();
			}
			break;
		case "SpecPailos":
			GameObject specPailos = GetWeaponGO(someName);
			if (!isDying) 
			{
				SelectPrefab (specPailos, someName);
				SpecPailos pailosScript = RightHand.GetComponentInChildren<SpecPailos> ();
				pailosScript.LoadSpec ();
				SetWeaponStatsToCarrier ();
			} else
			{
				SelectDeadPrefab (specPailos, someName);
				SpecPailos pailosScript = weaponCollectable.GetComponentInChildren<SpecPailos> ();
				pailosScript.LoadSpec();
			}
			break;

		case "Rondracomb":
			GameObject rondracomb = GetWeaponGO(someName);
			if (!isDying) 
			{
				SelectPrefab (rondracomb, someName);
				Rondracomb rondracombScript = RightHand.GetComponentInChildren<Rondracomb> ();
				rondracombScript.Load ();
				WeaponPrefabName = rondracomb.name;
				rondracombScript.LoadToCurCollect();
				SetWeaponStatsToCarrier ();
			} else
			{
				SelectDeadPrefab (rondracomb, someName);
				Rondracomb rondracombScript = weaponCollectable.GetComponentInChildren<Rondracomb> ();
				rondracombScript.LoadToCurCollect();
			}
			break;
		case "RunedIron":
			GameObject runedIron = GetWeaponGO(someName);
			if (!isDying) 
			{
				SelectPrefab (runedIron, someName);
				RunedIron runedIronScript = RightHand.GetComponentInChildren<RunedIron> ();
				runedIronScript.Load ();
				WeaponPrefabName = runedIron.name;
				runedIronScript.LoadToCurCollect();
				SetWeaponStatsToCarrier ();
			} else
			{
				SelectDeadPrefab (runedIron, someName);
				RunedIron runedIronScript = weaponCollectable.GetComponentInChildren<RunedIron> ();
				runedIronScript.LoadToCurCollect();
			}
			break;
		case "Satara":
			GameObject satara = GetWeaponGO(someName);
			if (!isDying) 
			{
				SelectPrefab (satara, someName);
				Satara sataraScript = RightHand.GetComponentInChildren<Satara> ();
				sataraScript.Load ();
				WeaponPrefabName = satara.name;
				sataraScript.LoadToCurCollect();
				SetWeaponStatsToCarrier ();
			} else
			{
				SelectDeadPrefab (satara, someName);
				Satara sataraScript = weaponCollectable.GetComponentInChildren<Satara> ();
				sataraScript.LoadToCurCollect();
			}
			break;
		case "Tuzakknife":
			GameObject tuzakknife = GetWeaponGO(someName);
			if (!isDying) 
			{
				SelectPrefab (tuzakknife, someName);
				Tuzakknife tuzakknifeScript = RightHand.GetComponentInChildren<Tuzakknife> ();
				tuzakknifeScript.Load ();
				WeaponPrefabName = tuzakknife.name;
				tuzakknifeScript.LoadToCurCollect();
				SetWeaponStatsToCarrier ();
			} else
			{
				SelectDeadPrefab (tuzakknife, someName);
				Tuzakknife tuzakknifeScript = weaponCollectable.GetComponentInChildren<Tuzakknife> ();
				tuzakknifeScript.LoadToCurCollect();
			}
			break;
		case "WarHammer":
			GameObject warHammer = GetWeaponGO(someName);
			if (!isDying) 
			{
				SelectPrefab (warHammer, someName);
				WarHammer warHammerScript = RightHand.GetComponentInChildren<WarHammer> ();
				warHammerScript.Load ();
				WeaponPrefabName = warHammer.name;
				warHammerScript.LoadToCurCollect();
				SetWeaponStatsToCarrier ();
			} else
			{
				SelectDeadPrefab (warHammer, someName);
				WarHammer warHammerScript = weaponCollectable.GetComponentInChildren<WarHammer> ();
				warHammerScript.LoadToCurCollect();
			}
			break;
		// Same Spec pattern, using the WarHammer prefab and the SpecWarHammer script.
		case "SpecWarHammer":
			GameObject specWarHammer = GetWeaponGO(someName);
			if (!isDying) 
			{
				SelectPrefab (specWarHammer, someName);
				SpecWarHammer warHammerScript = RightHand.GetComponentInChildren<SpecWarHammer> ();
				warHammerScript.LoadSpec ();
				SetWeaponStatsToCarrier ();
			} else
			{
				SelectDeadPrefab (specWarHammer, someName);
				SpecWarHammer warHammerScript = weaponCollectable.GetComponentInChildren<SpecWarHammer> ();
				warHammerScript.LoadSpec();
			}
			break;
		case "WoodcutterAx":
			GameObject woodcutterAx = GetWeaponGO(someName);
			if (!isDying) 
			{
				SelectPrefab (woodcutterAx, someName);
				WoodcutterAx woodcutterAxScript = RightHand.GetComponentInChildren<WoodcutterAx> ();
				woodcutterAxScript.Load ();
				WeaponPrefabName = woodcutterAx.name;
				woodcutterAxScript.LoadToCurCollect();
				SetWeaponStatsToCarrier ();
			} else
			{
				SelectDeadPrefab (woodcutterAx, someName);
				WoodcutterAx woodcutterAxScript = weaponCollectable.GetComponentInChildren<WoodcutterAx> ();
				woodcutterAxScript.LoadToCurCollect();
			}
			break;
		// Last case of the switch. Any other name falls through with no effect, and GetWeaponGO is
		// not even called.
		case "ZmijskiCar":
			GameObject zmijskiCar = GetWeaponGO(someName);
			if (!isDying) 
			{
				SelectPrefab (zmijskiCar, someName);
				ZmijskiCar zmijskiCarScript = RightHand.GetComponentInChildren<ZmijskiCar> ();
				zmijskiCarScript.Load ();
				WeaponPrefabName = zmijskiCar.name;
				zmijskiCarScript.LoadToCurCollect();
				SetWeaponStatsToCarrier ();
			} else
			{
				SelectDeadPrefab (zmijskiCar, someName);
				ZmijskiCar zmijskiCarScript = weaponCollectable.GetComponentInChildren<ZmijskiCar> ();
				zmijskiCarScript.LoadToCurCollect();
			}
			break;
		}
	}
	
	/// <summary>
	/// Returns the prefab for a weapon name, loading it from Resources on first use. Example: for
	/// SpecOrknose the cache is searched for Orknose; on a miss the ORKNOSE path is loaded and
	/// added, so a later request for Orknose or SpecOrknose hits the cache, provided the loaded
	/// prefab is named Orknose. An unknown name returns null and adds nothing.
	/// </summary>
	public GameObject GetWeaponGO(string nameOfOtem)
	{
		GameObject returner = null;
		bool founded = false;

		string nameOfOtemToCompare=nameOfOtem;

		// Remove(0,4) drops the four-character Spec prefix, and only for the cache comparison. The
		// switch below still matches the full name, and it maps each Spec name to its base
		// weapon's path.
		if (nameOfOtem.StartsWith("Spec"))
		{
			nameOfOtemToCompare = nameOfOtemToCompare.Remove(0,4);
		}

		// The loop does not stop on a match, so if several cached prefabs share the name, the last
		// one wins.
		foreach (GameObject wp in Weapons)
		{
			if (wp.name == nameOfOtemToCompare)
			{
				returner = wp;
				founded = true;
			}
		}
		// The cache key is the loaded prefab's own name, not the requested name or path; a hit
		// therefore depends on the prefab asset being named like the weapon.
		if (!founded)
		{
			string path = string.Empty; 
			switch(nameOfOtem)
			{
				case "EmptyWeapon":
					path = ItemPrefabPaths.EMPTYWEAPON;
					break;
				case "ArcherSword":
					path = ItemPrefabPaths.ARCHERSWORD;
					break;
				case "AternaLongSword":
					path = ItemPrefabPaths.ATERNALONGSWORD;
					break;
				case "BarbarianAx":
					path = ItemPrefabPaths.BARBARIANAX;
					break;
				case "SpecBarbarianAx":
					path = ItemPrefabPaths.BARBARIANAX;
					break;
				case "BastardSword":
					path = ItemPrefabPaths.BASTARDSWORD;
					break;
				case "BroadSword":
					path = ItemPrefabPaths.BROADSWORD;
					break;
				case "Clymore":
					path = ItemPrefabPaths.CLYMORE;
					break;
				case "Confederate":
					path = ItemPrefabPaths.CONFEDERATE;
					break;
				case "DusanSilni":
					path = ItemPrefabPaths.DUSANSILNI;
					break;
				case "Dwarfmaller":
					path = ItemPrefabPaths.DWARFMALLER;
					break;
				case "SpecDwarfmaller":
					path = ItemPrefabPaths.DWARFMALLER;
					break;
				case "Gladius":
					path = ItemPrefabPaths.GLADIUS;
					break;
				case "GreatSword":
					path = ItemPrefabPaths.GREATSWORD;
					break;
				case "Gruufhai":
					path = ItemPrefabPaths.GRUUUFHAI;
					break;
				case "SpecGruufhai":
					path = ItemPrefabPaths.GRUUUFHAI;
					break;
				case "HandAndAHalfSword":
					path = ItemPrefabPaths.HANDANDAHALFSWORD;
					break;
				case "KnightSword":
					path = ItemPrefabPaths.KNIGHTSWORD;
					break;
				case "Mace":
					path = ItemPrefabPaths.MACE;
					break;
				case "Mallet":
					path = ItemPrefabPaths.MALLET;
					break;
				case "SpecMallet":
					path = ItemPrefabPaths.MALLET;
					break;
				case "Mormacil":
					path = ItemPrefabPaths.MORMACIL;
					break;
				case "Nightwind":
					path = ItemPrefabPaths.NIGHTWIND;
					break;
				case "Orknose":
					path = ItemPrefabPaths.ORKNOSE;
					break;
				case "SpecOrknose":
					path = ItemPrefabPaths.ORKNOSE;
					break;
				case "OrlujskiCar":
					path = ItemPrefabPaths.ORLUJSKICAR;
					break;
				case "Pailos":
					path = ItemPrefabPaths.PAILOS;
					break;
				case "SpecPailos":
					path = ItemPrefabPaths.PAILOS;
					break;
				case "Rondracomb":
					path = ItemPrefabPaths.RONDRACOMB;
					break;
				case "RunedIron":
					path = ItemPrefabPaths.RUNEDIRON;
					break;
				case "Satara":
					path = ItemPrefabPaths.SATARA;
					break;
				case "Tuzakknife":
					path = ItemPrefabPaths.TUZAKKNIFE;
					break;
				case "WarHammer":
					path = ItemPrefabPaths.WARHAMMER;
					break;
				case "SpecWarHammer":
					path = ItemPrefabPaths.WARHAMMER;
					break;
				case "WoodcutterAx":
					path = ItemPrefabPaths.WOODCUTTERAX;
					break;
				case "ZmijskiCar":
					path = ItemPrefabPaths.ZMIJSKICAR;
					break;
			}
			// An empty path means the name matched no case, so nothing is loaded or cached and
			// returner stays null.
			if (path != string.Empty)
			{
				// Resources.Load reads the asset at this path relative to a Resources folder, and
				// the result is cast to GameObject before caching.
				returner = (GameObject)Resources.Load(path);
				Weapons.Add(returner);
			}
		}
		return returner; 
	}
	private void AddWeaponInArray (GameObject whitchPrefab)
	{
        
	}
	
	/// <summary>
	/// Swaps the hand's contents for a new instance of the given prefab. A real weapon gets a
	/// weaponized copy and empties the bow slot; the EmptyWeapon prefab gets a plain placeholder. A
	/// prefab named EmptyWeapon(Clone) matches neither branch, and nothing is changed.
	/// </summary>
	private void SelectPrefab (GameObject whitchPrefab, string someName)
	{
		// Stores the currently held weapon in the inventory before it is replaced, unless the
		// request is EmptyWeapon or the held weapon name is EmptyWeapon or empty. In that case
		// TypeOFWeapon handles the inventory or there is nothing worth saving.
		if (someName != "EmptyWeapon" && WeaponName != "EmptyWeapon" && WeaponName!=string.Empty)
		{
			Camera.main.transform.GetComponent<InventoryPositionController>().AddToInventory(WeaponName, WeaponPrefabName, "Weapon");
		}
		if (whitchPrefab.name != "EmptyWeapon" && whitchPrefab.name != "EmptyWeapon(Clone)")
		{
			

			int childrenCount = RightHand.transform.GetChildCount ();
			if (childrenCount > 0)
			{
				// Destroy is deferred to the end of the frame, so the children stay in place and
				// GetChild(i) indices remain valid while the loop runs.
				for (int i = 0; i < childrenCount; i++)
				{
					Destroy (RightHand.transform.GetChild (i).gameObject);
				}
			}

			Transform heroSWordHand = RightHand.transform;
			heroSWordHand.rotation = RightHand.transform.rotation;
			// Unity appends (Clone) to an instantiated object's name. Removing the last seven
			// characters gives back the prefab name, for example ArcherSword(Clone) becomes
			// ArcherSword.
			GameObject MyBow = (GameObject)Instantiate (whitchPrefab, heroSWordHand.position, heroSWordHand.rotation);
			MyBow.name = MyBow.name.Remove (MyBow.name.Length - 7);

			// The held copy loses its child named WeaponCollider; FindChild returns null if the
			// prefab has no such child, and this line then throws. Dropped copies in
			// SelectDeadPrefab keep that child.
			DestroyObject (MyBow.transform.FindChild("WeaponCollider").gameObject);

			// Parenting keeps the world pose, so the rotation is set again afterwards to match the
			// hand.
			MyBow.transform.parent = RightHand.transform;

			MyBow.transform.rotation = RightHand.transform.rotation;

			rightArmOcupied = true;

			SetWeaponPrefabName(whitchPrefab.name);

			// Equipping a real weapon always tells the BowLoader on this object to equip EmptyBow,
			// so a bow and a hand weapon are not kept at the same time.
			this.transform.GetComponent<BowLoader>().TypeOFBow("EmptyBow",false);
		}
		else
				if (whitchPrefab.name == "EmptyWeapon")
				{
					

					int childrenCount = RightHand.transform.GetChildCount ();
					if (childrenCount > 0)
					{
						for (int i = 0; i < childrenCount; i++)
						{
							Destroy (RightHand.transform.GetChild (i).gameObject);
						}
					}
			Transform emptyHeroHand = RightHand.transform;
			emptyHeroHand.rotation = RightHand.transform.rotation;
			GameObject MyBow = (GameObject)Instantiate (whitchPrefab, emptyHeroHand.position, emptyHeroHand.rotation);
            MyBow.name = MyBow.name.Remove(MyBow.name.Length - 7);
			MyBow.transform.parent = RightHand.transform;
					
					rightArmOcupied = false;

					SetWeaponPrefabName(whitchPrefab.name);
				}
	}

	/// <summary>
	/// Spawns a loose copy of the weapon at the SetTransform marker, then destroys the marker.
	/// EmptyWeapon and its clone name spawn nothing, and the marker is left alone.
	/// </summary>
	private void SelectDeadPrefab (GameObject whitchPrefab, string someName)
	{
		if (whitchPrefab.name != "EmptyWeapon" && whitchPrefab.name != "EmptyWeapon(Clone)")
		{
			

			Transform heroSWordHand = pozOfCollectable.transform;
			// The marker has no parent, so its world and local rotations are the same.
			heroSWordHand.rotation = pozOfCollectable.transform.localRotation;
			// The copy is not parented, so it stays in the world after its carrier is gone, and
			// weaponCollectable keeps a reference for TypeOFWeapon to find its script.
			weaponCollectable = (GameObject)Instantiate (whitchPrefab, heroSWordHand.position, heroSWordHand.rotation);
			weaponCollectable.name = weaponCollectable.name.Remove (weaponCollectable.name.Length - 7);
			// CollectableEffect is added only to dropped copies, never to the weapon held in the
			// hand.
			weaponCollectable.AddComponent<CollectableEffect>();

			Destroy(pozOfCollectable);
		}
	}


}
