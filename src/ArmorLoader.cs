/*
 * Puts armor on a hero's torso and drops armor pickups into the scene, driven by TypeOFArmor with
 * an armor name and a dying flag. The name picks a group (leather, chain, plate, two metal kinds
 * or the empty armor). When the hero is not dying, SelectArmorPrefab swaps the instance under
 * Torso, an Equip method sets which prsluci renderers show and which materials apply, the armor's
 * own component loads, and SetArmorStatsToCarrier copies ArmorName and ArmorRating to the
 * UnitStatHero on the torso's root object. When dying, SelectDeadArmorPrefab instead spawns a
 * free-standing copy at the marker made by SetTransform, so SetTransform has to run before each
 * such call. Pickup prefabs come from Resources and are kept in ArmorsOnTeren, which is searched
 * by name before loading.
 */
using UnityEngine;
using System.Collections;

public class ArmorLoader : MonoBehaviour {

	/// <summary>
	/// Empty marker object whose transform sets where a dropped armor appears; SetTransform creates
	/// it and SelectDeadArmorPrefab destroys it once used.
	/// </summary>
	private GameObject pozOfCollectable;
	public GameObject Torso;
	/// <summary>
	/// Last spawned pickup; the dying branches of TypeOFArmor read the armor component from it
	/// right after SelectDeadArmorPrefab assigns it.
	/// </summary>
	private GameObject armorCollectable;
	/// <summary>
	/// Prefabs are looked up by exact GameObject name: TypeOFArmor expects entries named
	/// EmptyArmor, LeatherArmor, PlateArmor, MetalLeatherWhite, MetalBlack and ChainArmor, and a
	/// group whose prefab name is absent does nothing.
	/// </summary>
	public GameObject[] Armors;
	public int heroType; // 0=ratnik , 1=amazonka
	public string ArmorName;
	public int ArmorRating;
	/// <summary>
	/// Prefabs already fetched by GetArmorOnField, searched by name before any Resources.Load.
	/// </summary>
	private System.Collections.ArrayList ArmorsOnTeren = new System.Collections.ArrayList();

	private string AEmpty = "EmptyArmor";
	/// <summary>
	/// Armor names grouped by the prefab they use, as matched in TypeOFArmor: LArmor to
	/// LeatherArmor, CArmor to ChainArmor, PArmor to PlateArmor, MPArmor to MetalLeatherWhite and
	/// MBArmor to MetalBlack.
	/// </summary>
	private string [] LArmor = new string [1]{"AmazoneArmor"};
	private string [] CArmor = new string [2]{"ChainMailShirt","ChainMantle"};
	private string [] PArmor = new string [1]{"BronzeCuirass"};

	private string [] MPArmor = new string [1]{"MetalLeatherWhite"};
	private string [] MBArmor = new string [1]{"MetalBlack"};

	public int armorCollection;
	
	public Texture2D ArmorIcon;
	public string ArmorPrefabName;
	
	/// <summary>
	/// Renderer slots toggled by the Equip methods: 0 is shown by EquipLeather, 1 by both chain
	/// methods, 2 by EquipPlate; slots 3 and 4 serve different pieces per heroType, e.g. slot 3 is
	/// on for heroType 1 when unequipped but for heroType 0 under metal leather.
	/// </summary>
	public SkinnedMeshRenderer[] prsluci = new SkinnedMeshRenderer[5];
	/// <summary>
	/// Indexes 0 to 2 are body materials put on herojMesh (0 bare or leather, 1 chain or metal
	/// leather, 2 plate or metal black); indexes 3 and 4 go onto slot 1 for the chain shirt and
	/// mantle.
	/// </summary>
	public Material[] herojMaterials  = new Material[3];
	public SkinnedMeshRenderer herojMesh = new SkinnedMeshRenderer();
	
	void Start()
	{
		SetStartArmor();

	}

	/// <summary>
	/// Only a blank name or the empty armor name, with or without Unity's (Clone) suffix, strips
	/// the torso at start; any other name leaves the renderers as the scene set them.
	/// </summary>
	public void SetStartArmor()
	{
		if(ArmorName == string.Empty || ArmorName == "EmptyArmor" || ArmorName == "EmptyArmor(Clone)")
		{
			UnEquip();
		}	
	}
	
	// metode za odevanje prsluka
	public void UnEquip()
	{
		prsluci[0].enabled= false;
		prsluci[1].enabled= false;
		prsluci[2].enabled= false;
		// heroType values other than 0 and 1 leave slots 3 and 4 as they were.
		if(heroType == 0)
		{
			prsluci[3].enabled= false;
			prsluci[4].enabled= false;
		}
		else if (heroType ==1)
		{
			prsluci[3].enabled= true;
			prsluci[4].enabled= false;
		}
		herojMesh.renderer.material= herojMaterials[0];	
	}
	
	public void EquipLeather()
	{
		prsluci[0].enabled= true;
		prsluci[1].enabled= false;
		prsluci[2].enabled= false;
		if(heroType == 0)
		{
			prsluci[3].enabled= false;
			prsluci[4].enabled= false;
		}
		else if (heroType ==1)
		{
			prsluci[3].enabled= false;
			prsluci[4].enabled= true;
		}
		herojMesh.renderer.material= herojMaterials[0];
	}
	
	public void EquipChainMailShirt()
	{
		prsluci[0].enabled= false;
		prsluci[1].enabled= true;
		prsluci[2].enabled= false;
		if(heroType == 0)
		{
			prsluci[3].enabled= false;
			prsluci[4].enabled= false;
		}
		else if (heroType ==1)
		{
			prsluci[3].enabled= false;
			prsluci[4].enabled= false;
		}
		// Shirt and mantle share slot 1, so this material is what tells them apart;
		// EquipChainMantle uses index 4.
		prsluci[1].material =herojMaterials[3];
		herojMesh.renderer.material= herojMaterials[1];
	}
	
	public void EquipChainMantle()
	{
		prsluci[0].enabled= false;
		prsluci[1].enabled= true;
		prsluci[2].enabled= false;
		if(heroType == 0)
		{
			prsluci[3].enabled= false;
			prsluci[4].enabled= false;
		}
		else if (heroType ==1)
		{
			prsluci[3].enabled= false;
			prsluci[4].enabled= false;
		}
		prsluci[1].material = herojMaterials[4];
		herojMesh.renderer.material= herojMaterials[1];
	}
	
	public void EquipPlate()
	{
		prsluci[0].enabled= false;
		prsluci[1].enabled= false;
		prsluci[2].enabled= true;
		if(heroType == 0)
		{
			prsluci[3].enabled= false;
			prsluci[4].enabled= false;
		}
		else if (heroType ==1)
		{
			prsluci[3].enabled= false;
			prsluci[4].enabled= false;
		}
		herojMesh.renderer.material= herojMaterials[2];
	}
	
	public void EquipMetalLether()
	{
		prsluci[0].enabled= false;
		prsluci[1].enabled= false;
		prsluci[2].enabled= false;
		// Metal armors draw through slots 3 and 4 only for heroType 0; for heroType 1 every slot
		// is off and only the body material changes.
		if(heroType == 0)
		{
			prsluci[3].enabled= true;
			prsluci[4].enabled= false;
		}
		else if (heroType ==1)
		{
			prsluci[3].enabled= false;
			prsluci[4].enabled= false;
		}
		herojMesh.renderer.material= herojMaterials[1];
	}
	
	public void EquipMetalBlack()
	{
		prsluci[0].enabled= false;
		prsluci[1].enabled= false;
		prsluci[2].enabled= false;
		if(heroType == 0)
		{
			prsluci[3].enabled= false;
			prsluci[4].enabled= true;
		}
		else if (heroType ==1)
		{
			prsluci[3].enabled= false;
			prsluci[4].enabled= false;
		}
		herojMesh.renderer.material= herojMaterials[2];
	}
	

	
	// metode za instanciranje i unistavanje pravih nosivih prsluka
	//---------------------------------------------------------------------------
	
	/// <summary>
	/// setuje ikonu na odredenom collektabilu
	/// </summary>
	/// <param name="ikon">Ikon.</param>
	public void SetArmorIcon(Texture2D ikon)
	{
		ArmorIcon=ikon;
	}
	
	public Texture2D GetArmorIcon()
	{
		return ArmorIcon;
	}
	
	public void SetArmorName(string name)
	{
		ArmorName = name;
	}

	public void SetArmorRating(int TArmorRating)
	{
		ArmorRating=TArmorRating;
	}

	/// <summary>
	/// GameObject.Find returns the first active object with that name, so the root's name must be
	/// unique in the scene for the stats to reach this hero.
	/// </summary>
	public void SetArmorStatsToCarrier()
	{
		string name = Torso.transform.root.name;
		UnitStatHero stats=GameObject.Find(name).GetComponent<UnitStatHero>();
		stats.SetArmorAtributes(ArmorName, ArmorRating);
	}

	private void SetArmorPrefabName(string TArmorPrefabName)
	{
		ArmorPrefabName = TArmorPrefabName;
	}
	
	public void SetArmorCollection(int tCollection)
	{
		armorCollection=tCollection;
	}
	
	public string GetArmorName()
	{
		return ArmorName;
	}
	
	public string GetArmorPrefabName()
	{
		return ArmorPrefabName;
	}
	
	public int GetArmorCollection()
	{
		return armorCollection;
	}
	
	/// <summary>
	/// Any earlier marker is destroyed first, so only the latest position is kept; the new object
	/// starts with identity rotation, so Rotate leaves it at exactly the given Euler angles.
	/// </summary>
	public void SetTransform(float positionCollX,float positionCollY,float positionCollZ,float rotationCollX,float rotationCollY,float rotationCollZ)
	{
		if(pozOfCollectable != null){
			Destroy(pozOfCollectable);
		}
		pozOfCollectable = new GameObject();
		pozOfCollectable.transform.position=new Vector3(positionCollX,positionCollY,positionCollZ);
		pozOfCollectable.transform.Rotate(rotationCollX,rotationCollY,rotationCollZ);
	}

	/// <summary>
	/// Each list below is checked in turn and at most one matches, since no name sits in two lists.
	/// For example, ChainMantle with isDying false skips the leather, plate and metal blocks,
	/// matches CArmor, finds the ChainArmor prefab, puts a ChainArmor instance under Torso, shows
	/// slot 1 with material 4 and body material 1, runs Load and LoadToCurCollect on the
	/// ChainMantle component, then pushes stats. Names in no list change nothing.
	/// </summary>
	public void TypeOFArmor(string someName, bool isDying)
	{

		for(int i=0;i<Armors.Length; i++)
		{
			// Runs once per Armors entry named EmptyArmor; when dying it still re-dresses the
			// torso and only skips pushing stats, and no pickup is spawned.
			if(someName == AEmpty && Armors[i].name == AEmpty)
			{
				UnEquip();

				SelectArmorPrefab(Armors[i],someName,isDying);

				EmptyArmor scriptTipa =Torso.GetComponentInChildren<EmptyArmor>();
				scriptTipa.Load();
				scriptTipa.LoadToCurCollect();
				if(!isDying)
				{
					SetArmorStatsToCarrier();
				}

			}
		}

		foreach (string letterArmorName in LArmor)
		{
			if(someName == letterArmorName)
			{
				for(int i=0; i < Armors.Length; i++)
				{
					if(Armors[i].name == "LeatherArmor")
					{
						switch (someName) 
						{
							case "AmazoneArmor" :
								{	
									// Only the living branch touches the torso; the dying branch
									// leaves the worn armor in place and calls only
									// LoadToCurCollect on the new pickup's component.
									if(!isDying)
									{
										SelectArmorPrefab(Armors[i],someName,isDying);  
										EquipLeather();

										AmazoneArmor scriptTipa =Torso.GetComponentInChildren<AmazoneArmor>();
										scriptTipa.Load();
										scriptTipa.LoadToCurCollect();
										SetArmorStatsToCarrier();
									}
									else
									{
										SelectDeadArmorPrefab(Armors[i],someName);
										AmazoneArmor scriptTipa =armorCollectable.GetComponentInChildren<AmazoneArmor>();
										scriptTipa.LoadToCurCollect();
									}
									break;
								}
						}//switch
					}//if armor leather 
				}//for
			}//if

		}//forearch for leather armor
		
		foreach (string letterArmorName in PArmor)
		{
			if(someName == letterArmorName)
			{	
				for(int i=0; i < Armors.Length; i++)
				{
					if(Armors[i].name == "PlateArmor")
					{
						switch (someName) 
						{
							case "BronzeCuirass" :
								{	
									if(!isDying)
									{	
										SelectArmorPrefab(Armors[i],someName,isDying);
										EquipPlate();

										BronzeCuirass scriptTipa =Torso.GetComponentInChildren<BronzeCuirass>();
										scriptTipa.Load();
										scriptTipa.LoadToCurCollect();
										SetArmorStatsToCarrier();
									}
									else
									{
										SelectDeadArmorPrefab(Armors[i],someName);
										BronzeCuirass scriptTipa =armorCollectable.GetComponentInChildren<BronzeCuirass>();
										scriptTipa.LoadToCurCollect();
									}
									break;
								}
						}//switch
					}//if armor plate
				}//for
			}//if
			
		}//forearch for plate armor

		foreach (string letterArmorName in MPArmor)
		{
			if(someName == letterArmorName)
			{	
				for(int i=0; i < Armors.Length; i++)
				{
					if(Armors[i].name == "MetalLeatherWhite")
					{
						switch (someName) 
						{
							case "MetalLeatherWhite" :
								{	
									if(!isDying)
									{	
										SelectArmorPrefab(Armors[i],someName,isDying); 
										EquipMetalLether();

										MetalLeatherWhite scriptTipa =Torso.GetComponentInChildren<MetalLeatherWhite>();
										scriptTipa.Load();
										scriptTipa.LoadToCurCollect();
										SetArmorStatsToCarrier();
									}
									else
									{
										SelectDeadArmorPrefab(Armors[i],someName);
										MetalLeatherWhite scriptTipa =armorCollectable.GetComponentInChildren<MetalLeatherWhite>();
										scriptTipa.LoadToCurCollect();
									}
									break;
								}
						}//switch
					}//if armor metal leather white
				}//for
			}//if
			
		}//forearch for metal leather white armor

		foreach (string letterArmorName in MBArmor)
		{
			if(someName == letterArmorName)
			{	
				for(int i=0; i < Armors.Length; i++)
				{
					if(Armors[i].name == "MetalBlack")
					{
						switch (someName) 
						{
							case "MetalBlack" :
								{	
									if(!isDying)
									{
										SelectArmorPrefab(Armors[i],someName,isDying);
										EquipMetalBlack();

										MetalBlack scriptTipa =Torso.GetComponentInChildren<MetalBlack>();
										scriptTipa.Load();
										scriptTipa.LoadToCurCollect();
										SetArmorStatsToCarrier();
									}
									else
									{
										SelectDeadArmorPrefab(Armors[i],someName);
										MetalBlack scriptTipa =armorCollectable.GetComponentInChildren<MetalBlack>();
										scriptTipa.LoadToCurCollect();
									}
									break;
								}
						}//switch
					}//if armor metal black
				}//for
			}//if
			
		}//forearch for metal black armor

		foreach (string letterArmorName in CArmor)
		{
			if(someName == letterArmorName)
			{	
				for(int i=0; i < Armors.Length; i++)
				{
					if(Armors[i].name == "ChainArmor")
					{
						switch (someName) 
						{
						case "ChainMailShirt" :
							{	
								if(!isDying)
								{
									SelectArmorPrefab(Armors[i],someName,isDying);
									EquipChainMailShirt();

									ChainMailShirt scriptTipa =Torso.GetComponentInChildren<ChainMailShirt>();
									scriptTipa.Load();
									scriptTipa.LoadToCurCollect();
									SetArmorStatsToCarrier();
								}
								else
								{
									SelectDeadArmorPrefab(Armors[i],someName);
									ChainMailShirt scriptTipa =armorCollectable.transform.GetComponentInChildren<ChainMailShirt>();
									scriptTipa.LoadToCurCollect();
								}

								break;
							}
						case "ChainMantle" :
							{	
								if(!isDying)
								{
									SelectArmorPrefab(Armors[i],someName,isDying);  
									EquipChainMantle();

									ChainMantle scriptTipa =Torso.GetComponentInChildren<ChainMantle>();
									scriptTipa.Load();
									scriptTipa.LoadToCurCollect();
									SetArmorStatsToCarrier();
								}
								else
								{
									SelectDeadArmorPrefab(Armors[i],someName);
									ChainMantle scriptTipa =armorCollectable.GetComponentInChildren<ChainMantle>();
									scriptTipa.LoadToCurCollect();
								}
								break;
							}
						}//switch
					}//if armor chain
				}//for
			}//if
			
		}//forearch for chain armor
		
		

	}

	private void SelectArmorPrefab(GameObject whitchPrefab,string someName,bool isDying)
	{	
		for(int i=0; i < Armors.Length;i++)
		{
			// Both branches act the same; each Armors entry sharing the prefab's name yields one
			// instance, so duplicate names would spawn more than one.
			if(Armors[i].name == whitchPrefab.name && whitchPrefab.name != "EmptyArmor" )
			{
				// Only child 0 is destroyed, so Torso is meant to hold just the one current armor.
				int armorChild= Torso.transform.GetChildCount();
				if(armorChild > 0)
				{
					Destroy(Torso.transform.GetChild(0).gameObject);
				}
				Transform armorPositionRotation = Torso.transform;
				armorPositionRotation.rotation = Torso.transform.rotation;

				GameObject selectPrefeb = (GameObject)Object.Instantiate(Armors[i],armorPositionRotation.position, armorPositionRotation.rotation);

				// Instantiate names the copy after the prefab plus (Clone), seven characters, so
				// ChainArmor(Clone) becomes ChainArmor again.
				selectPrefeb.name= selectPrefeb.name.Remove(selectPrefeb.name.Length - 7);

				selectPrefeb.transform.parent=Torso.transform;
				// Records the group prefab name, such as ChainArmor, not the specific armor name
				// like ChainMantle.
				SetArmorPrefabName(whitchPrefab.name);

			}
			else if(whitchPrefab.name == "EmptyArmor" && Armors[i].name == whitchPrefab.name)
			{
				int armorChild= Torso.transform.GetChildCount();
				if(armorChild > 0)
				{
					Destroy(Torso.transform.GetChild(0).gameObject);
				}
				Transform armorPositionRotation = Torso.transform;
				armorPositionRotation.rotation = Torso.transform.rotation;

				GameObject selectPrefeb = (GameObject)Object.Instantiate(Armors[i],armorPositionRotation.position, armorPositionRotation.rotation);

				selectPrefeb.name= selectPrefeb.name.Remove(selectPrefeb.name.Length - 7);
				selectPrefeb.transform.parent=Torso.transform;
				SetArmorPrefabName(whitchPrefab.name);


			}


		}

	}

	private void SelectDeadArmorPrefab(GameObject whitchPrefab,string someName)
	{	
		// whitchPrefab only gates out the empty armor; the object actually spawned comes from
		// GetArmorOnField by someName.
		if(whitchPrefab.name != "EmptyArmor" )
		{
			GameObject selectedPrefeb = GetArmorOnField(someName); 
			Transform armorPositionRotation = pozOfCollectable.transform;
			armorPositionRotation.rotation= pozOfCollectable.transform.rotation;
			
			armorCollectable= (GameObject)Object.Instantiate(selectedPrefeb,armorPositionRotation.position, armorPositionRotation.rotation);

			armorCollectable.name= armorCollectable.name.Remove(armorCollectable.name.Length - 7);

			// The effect is added only to the spawned copy, not to the prefab held in
			// ArmorsOnTeren.
			armorCollectable.AddComponent<CollectableEffect>();
			
			// The marker is used up here, so a second dying call needs a fresh SetTransform.
			Destroy (pozOfCollectable);
		}
	}

	private GameObject GetArmorOnField(string nameOfOtem)
	{
		GameObject prefebToReturn =null;
		
		bool isInList = false; 

		// There is no break, so with duplicate names the last match wins. A hit needs the loaded
		// asset's own name to equal nameOfOtem; otherwise the asset is loaded and appended again.
		foreach (GameObject prefeb in ArmorsOnTeren) 
		{

			if(prefeb.name == nameOfOtem)
			{
				prefebToReturn = prefeb;
				isInList = true;
			}

		}
		if(isInList == false)
		{
			string prefabPath=string.Empty;
			// ChainMantle and ChainMailShirt share one path; a name outside these six leaves
			// prefabPath unchanged, so nothing is loaded and null is returned.
			switch (nameOfOtem) 
			{
				case "MetalBlack" :
				{	
					prefabPath=ItemPrefabPaths.METALBLACK;	
					break;
				}
				case "MetalLeatherWhite" :
				{	
					prefabPath=ItemPrefabPaths.METALLEATHERWHITE;	
					break;
				}
			case "BronzeCuirass" :
				{	
					prefabPath=ItemPrefabPaths.PLATEARMOR;	
					break;
				}
			case "ChainMantle" :
				{	
					prefabPath=ItemPrefabPaths.CHAINARMOR;	
					break;
				}
			case "ChainMailShirt" :
				{	
					prefabPath=ItemPrefabPaths.CHAINARMOR;	
					break;
				}
			case "AmazoneArmor" :
				{	
					prefabPath=ItemPrefabPaths.LEATHERARMOR;	
					break;
				}
			}
			
			if (prefabPath!=string.Empty) 
			{
					// The loaded prefab is appended to ArmorsOnTeren so later calls can find it by
					// name without loading.
					GameObject prefeb = (GameObject)Resources.Load(prefabPath, typeof(GameObject));
						
					prefebToReturn = prefeb;
					
					ArmorsOnTeren.Add (prefeb);

			}
		}
		
		return prefebToReturn;
	}



}
