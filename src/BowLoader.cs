/*
 * Equips, unequips and drops bows for a hero by name. TypeOFBow is the entry point: it looks the
 * name up in Bows, and SelectBowPrefab replaces whatever hangs under BowPlace with a fresh copy,
 * sends the previous bow to the inventory, sets the hero's archer state and, for a real bow,
 * clears weapon and shield through PlaseOfCollControlers. The new copy's bow component is then
 * loaded, its stats go to the carrier's UnitStatHero, and SetTobolac restyles the quiver. With
 * isDying set, the bow is instead spawned as a pickup at the point stored by SetTransform, so
 * SetTransform must come first; SetHController must be called before any equip.
 */
using UnityEngine;
using System.Collections.Generic;

public class BowLoader : MonoBehaviour {

	/// <summary>
	/// Empty marker object whose transform holds the spot where a dropped bow is spawned;
	/// SetTransform replaces it and SelectDeadBowPrefab destroys it after use.
	/// </summary>
	GameObject pozOfCollectable;

	/// <summary>
	/// Object whose own mesh SetTobolac swaps for a quiver mesh, while each of its children gets
	/// the matching arrow mesh.
	/// </summary>
	public GameObject Tobolac;

	/// <summary>
	/// Parent of the equipped bow copy; all its children are destroyed on every equip, and the name
	/// of its root object is used to find the carrier's UnitStatHero.
	/// </summary>
	public GameObject BowPlace;
	/// <summary>
	/// Pickup spawned by the latest SelectDeadBowPrefab call; TypeOFBow reads its bow component
	/// right after spawning it.
	/// </summary>
	GameObject bowCollectable;
	/// <summary>
	/// Bow prefabs looked up by exact object name, including one named "EmptyBow" for the unarmed
	/// state.
	/// </summary>
	public GameObject[] Bows;
	
	Hud hud;

	//BEGIN variables
	public string BowName;

	public int attack;
	public int attackModifier;
	public int defenceModifier;
	public int bowType;
	public int bowCollection;

	public string BowPrefabName;
	
	/// <summary>
	/// Indexed with fixed numbers 0 to 5 by SetTobolac, so each array needs at least six entries.
	/// </summary>
	public Mesh[] tobolci = new Mesh[6];
	public Mesh[] arrows = new Mesh[6];

	/// <summary>
	/// Null until SetHController runs; both equip branches of SelectBowPrefab and every case of
	/// SetTobolac call into it.
	/// </summary>
	HeroController heroController;

	/// <summary>
	/// Sentinel name for the no-bow state, compared against prefab names, the requested name and
	/// BowName.
	/// </summary>
	string bEmpty = "EmptyBow";

	void  Awake (){
		// Requires a camera tagged MainCamera carrying a Hud component when this object wakes.
		hud = Camera.main.GetComponent<Hud>();
	}

	public  void SetHController( HeroController hContrl  ){
		heroController = hContrl;
	}
	
	public  void  SetBowName ( string name ){
		BowName = name;
	}	
	public  void  SetBowAttack ( int TBowAttack  ){
		attack = TBowAttack;
	}
	public  void SetBowAttackModifier (int TBowAttackMod  ){
		attackModifier = TBowAttackMod;
	}
	public  void SetBowDefenceModifier ( int TBowDefenceMod  ){
		defenceModifier = TBowDefenceMod;
	}
	public  void SetBowType ( int TBowType  ){
		bowType = TBowType;
	}
	/// <summary>
	/// GameObject.Find returns the first object with the root's name, so that name should be unique
	/// for the stats to reach this carrier; bowType and bowCollection are not passed on.
	/// </summary>
	public  void  SetBowStatsToCarrier (){
		string carrierName = BowPlace.transform.root.name;
		UnitStatHero heroStat = GameObject.Find(carrierName).GetComponent<UnitStatHero>();
		
		heroStat.SetBowAtributes(BowName, attack, attackModifier, defenceModifier);
	}

	/// <summary>
	/// Private: only SelectBowPrefab records the equipped prefab, and this value travels to the
	/// inventory alongside BowName when the bow is replaced.
	/// </summary>
	void SetBowPrefabName(string TBowPrefabName){
		BowPrefabName = TBowPrefabName;
	}
	
	public  void SetBowCollection(int tCollection){
		bowCollection = tCollection;
	}

	//END variables
	
	//BEGIN GET
	
	public  string  GetBowName () {
		return BowName;
	}
	
	public  string GetBowPrefabName () {
		return BowPrefabName;
	}

	public  int GetBowCollection (){
		return bowCollection;
	}
	//END GET

	public void UnEquipElse(){
		PlaseOfCollControlers.SetPositionOfWeaponLoaders();
		PlaseOfCollControlers.weaponLoader.TypeOFWeapon("EmptyWeapon",false);
		
		PlaseOfCollControlers.SetPositionOfShieldLoaders();
		PlaseOfCollControlers.shieldLoader.TypeOFShield("EmptyShield",false);
		
	}
	
	
	/// <summary>
	/// Replaces the drop marker with a new empty object at the given position, rotated by the given
	/// Euler angles.
	/// </summary>
	public void SetTransform( float positionCollX, float positionCollY, float positionCollZ, float rotationCollX, float rotationCollY, float rotationCollZ ){
		
		if(pozOfCollectable != null){
			Destroy(pozOfCollectable);
		}
		pozOfCollectable = new GameObject();
		
		pozOfCollectable.transform.position = new Vector3(positionCollX,positionCollY,positionCollZ);
		pozOfCollectable.transform.Rotate(rotationCollX,rotationCollY,rotationCollZ);
		
	}
	
	/// <summary>
	/// Handles an "EmptyBow" request in a first pass and named bows in a second; a name matching
	/// nothing in Bows changes nothing.
	/// </summary>
	public void TypeOFBow(string someName, bool isDying){
		
		foreach (GameObject gO in Bows){
			// Unequip path: the current bow goes to the inventory unless BowName is empty, the
			// sentinel or the sentinel with a clone suffix. SelectBowPrefab skips its own
			// inventory step because someName is the sentinel, so the bow is added once.
			if(someName == bEmpty && gO.name == bEmpty){
				if(BowName != bEmpty && BowName !=  bEmpty + "(" + "Clone" + ")" && BowName != string.Empty){
					Camera.main.transform.GetComponent<InventoryPositionController>().AddToInventory(BowName, BowPrefabName, "Bow");
				}
				SelectBowPrefab(gO, someName, isDying);
				
				EmptyBow emptyBow  = BowPlace.GetComponentInChildren<EmptyBow>();
				emptyBow.Load();
				emptyBow.LoadToCurCollect();
				
				// When dying, the marker is discarded without spawning anything, and stats are
				// pushed only when the hero lives.
				if(isDying && pozOfCollectable != null){
					Destroy(pozOfCollectable);
				}
				
				
				if(!isDying){
					SetBowStatsToCarrier();
				}			
			}
			
		}
		
		// "EmptyBow" also matches here but has no case and falls through to default, having been
		// handled above.
		foreach (GameObject gO in Bows){
			if(someName == gO.name){
				
				switch (someName){
					
				case  "BowOfPelrerel":
					// Living hero: swap the copy, then Load and LoadToCurCollect, then push stats
					// so SetBowStatsToCarrier reads the fields as they stand after both calls,
					// then register with the hero controller and restyle the quiver. Every case
					// below repeats this with its own component type.
					if(!isDying){
						SelectBowPrefab(gO, someName, isDying);
						
						BowOfPelrerel bowOfPelrerel  = BowPlace.GetComponentInChildren<BowOfPelrerel>();
						bowOfPelrerel.Load();
						bowOfPelrerel.LoadToCurCollect();
						SetBowStatsToCarrier();
						
						bowOfPelrerel.SetToHeroController();
						
						SetTobolac(someName);
					}else{
						// Dying hero: only a pickup is spawned and its component gets
						// LoadToCurCollect; the equipped copy, stats and quiver are left as they
						// are.
						SelectDeadBowPrefab(gO, someName);
						BowOfPelrerel bowOfPelrerel  = bowCollectable.GetComponentInChildren<BowOfPelrerel>();
						bowOfPelrerel.LoadToCurCollect();
						
					}
					break;
					
					
				case  "ForestBow":
					if(!isDying){
						SelectBowPrefab(gO, someName, isDying);
						
						ForestBow forestBow  = BowPlace.GetComponentInChildren<ForestBow>();
						forestBow.Load();
						forestBow.LoadToCurCollect();
						SetBowStatsToCarrier();
						
						forestBow.SetToHeroController();
						
						SetTobolac(someName);
					}else{
						SelectDeadBowPrefab(gO, someName);
						ForestBow forestBow  = bowCollectable.GetComponentInChildren<ForestBow>();
						forestBow.LoadToCurCollect();
						
					}
					
					break;
					
				case  "GoldenBow":
					if(!isDying){
						SelectBowPrefab(gO, someName, isDying);
						
						GoldenBow goldenBow  = BowPlace.GetComponentInChildren<GoldenBow>();
						goldenBow.Load();
						goldenBow.LoadToCurCollect();
						SetBowStatsToCarrier();
						
						goldenBow.SetToHeroController();
						
						SetTobolac(someName);
					}
					else{
						SelectDeadBowPrefab(gO, someName);
						GoldenBow goldenBow  = bowCollectable.GetComponentInChildren<GoldenBow>();
						goldenBow.LoadToCurCollect();
						
					}
					
					break;
					
				case  "IceBow":
					if(!isDying){
						SelectBowPrefab(gO, someName, isDying);
						
						IceBow iceBow  = BowPlace.GetComponentInChildren<IceBow>();
						iceBow.Load();
						iceBow.LoadToCurCollect();
						SetBowStatsToCarrier();
						
						iceBow.SetToHeroController();
						
						SetTobolac(someName);
					}else{
						SelectDeadBowPrefab(gO, someName);
						IceBow iceBow  = bowCollectable.GetComponentInChildren<IceBow>();
						iceBow.LoadToCurCollect();
					}
					
					break;
					
				case  "KnightBow":
					if(!isDying){
						SelectBowPrefab(gO, someName, isDying);
						
						KnightBow knightBow  = BowPlace.GetComponentInChildren<KnightBow>();
						knightBow.Load();
						knightBow.LoadToCurCollect();
						SetBowStatsToCarrier();
						
						knightBow.SetToHeroController();
						
						SetTobolac(someName);
					}else{
						SelectDeadBowPrefab(gO, someName);
						KnightBow knightBow  = bowCollectable.GetComponentInChildren<KnightBow>();
						knightBow.LoadToCurCollect();
					}
					
					break;
					
					
				case  "PesantBow":
					if(!isDying){
						SelectBowPrefab(gO, someName, isDying);
						
						PesantBow pesantBow  = BowPlace.GetComponentInChildren<PesantBow>();
						pesantBow.Load();
						pesantBow.LoadToCurCollect();
						SetBowStatsToCarrier();
						
						pesantBow.SetToHeroController();
						
						SetTobolac(someName);
					}else{
						SelectDeadBowPrefab(gO, someName);
						PesantBow pesantBow  = bowCollectable.GetComponentInChildren<PesantBow>();
						pesantBow.LoadToCurCollect();
					}
					
					break;
					
					
				case  "ScreamingBow":
					if(!isDying){
						SelectBowPrefab(gO, someName, isDying);
						
						ScreamingBow screamingBow  = BowPlace.GetComponentInChildren<ScreamingBow>();
						screamingBow.Load();
						screamingBow.LoadToCurCollect();
						SetBowStatsToCarrier();
						
						screamingBow.SetToHeroController();
						
						SetTobolac(someName);
					}else{
						SelectDeadBowPrefab(gO, someName);
						ScreamingBow screamingBow  = bowCollectable.GetComponentInChildren<ScreamingBow>();
						screamingBow.LoadToCurCollect();
					}
					
					break;
					
				case  "WoodenBow":
					if(!isDying){
						SelectBowPrefab(gO, someName, isDying);
						
						WoodenBow woodenBow  = BowPlace.GetComponentInChildren<WoodenBow>();
						woodenBow.Load();
						woodenBow.LoadToCurCollect();
						SetBowStatsToCarrier();
						
						woodenBow.SetToHeroController();
						
						SetTobolac(someName);
					}else{
						SelectDeadBowPrefab(gO, someName);
						WoodenBow woodenBow  = bowCollectable.GetComponentInChildren<WoodenBow>();
						woodenBow.LoadToCurCollect();
						
					}
					
					break;
					
					
				default:
					break;
				}
			}
			
			
		}
		
		
	}
	
	void SelectBowPrefab(GameObject whitchPrefab, string someName, bool isDying){

		// Example: with BowName "ForestBow", a request for "IceBow" sends ForestBow and its prefab
		// name to the inventory.
		if(someName != bEmpty && BowName != bEmpty && BowName != string.Empty){
			
			Camera.main.transform.GetComponent<InventoryPositionController>().AddToInventory(BowName, BowPrefabName, "Bow");
		}
		
		// Every entry whose name matches produces its own copy, so duplicate names in Bows would
		// parent several.
		for (int i = 0, maxX = Bows.Length; i < maxX; i++){
			if( Bows[i].name == whitchPrefab.name && whitchPrefab.name != bEmpty ){
				
				// Destroy takes effect at the end of the frame, so the children stay in place and
				// GetChild(k) keeps pointing at each of them while the loop runs.
				int childrenCounts  = BowPlace.transform.GetChildCount();
				if(childrenCounts > 0){
					for (int k = 0; k < childrenCounts; k++){
						Destroy(BowPlace.transform.GetChild(k).gameObject);
					}
				}

				hud.WeaponSwicherEnabled = true;
				heroController.SetArcherState(true);
				
				UnEquipElse();
				
				Transform posTrans = BowPlace.transform;
				posTrans.rotation = BowPlace.transform.rotation;
				
				// Instantiate appends "(Clone)", which Remove strips: "IceBow(Clone)" has 13
				// characters, 13 - 7 = 6, so the name is cut back to "IceBow" for later name
				// lookups.
				GameObject instanceOfBow = Instantiate(Bows[i], posTrans.position, posTrans.rotation) as GameObject;
				instanceOfBow.name = instanceOfBow.name.Remove(instanceOfBow.name.Length - "(Clone)".Length);
				
				// The equipped copy's BowCollider child is switched off; dropped pickups are left
				// with theirs.
				if(someName != bEmpty){
					instanceOfBow.transform.FindChild("BowCollider").gameObject.SetActive(false);
				}
				
				// Assigning the parent keeps the world pose, so the copy stays where it was
				// spawned at BowPlace.
				instanceOfBow.transform.parent = BowPlace.transform;
				
				SetBowPrefabName(whitchPrefab.name);
			}else if(whitchPrefab.name == bEmpty && Bows[i].name == whitchPrefab.name){
				
				int childrenCounts  = BowPlace.transform.GetChildCount();
				if(childrenCounts > 0){
					for (int k = 0; k < childrenCounts; k++){
						Destroy(BowPlace.transform.GetChild(k).gameObject);
					}
				}
				
				heroController.SetArcherState(false);
				
				Transform posTrans = BowPlace.transform;
				posTrans.rotation = BowPlace.transform.rotation;
				
				GameObject instanceOfBow = Instantiate(Bows[i], posTrans.position, posTrans.rotation) as GameObject;
				instanceOfBow.name = instanceOfBow.name.Remove(instanceOfBow.name.Length - "(Clone)".Length);
				
				instanceOfBow.transform.parent = BowPlace.transform;
				
				SetBowPrefabName(whitchPrefab.name);
			}
			
			
		}
	}
	/// <summary>
	/// Needs pozOfCollectable set by SetTransform; the marker is destroyed afterwards, so each drop
	/// needs a fresh SetTransform call.
	/// </summary>
	void SelectDeadBowPrefab(GameObject whitchPrefab, string someName){
		
		for (int i = 0, maxX = Bows.Length; i < maxX; i++){
			if( Bows[i].name == whitchPrefab.name && whitchPrefab.name != bEmpty ){
				
				Transform posTrans = pozOfCollectable.transform;
				posTrans.rotation = pozOfCollectable.transform.rotation;
				
				bowCollectable = Instantiate(Bows[i], posTrans.position, posTrans.rotation) as GameObject;
				bowCollectable.name = bowCollectable.name.Remove(bowCollectable.name.Length - "(Clone)".Length);
				// Every dropped bow gets a CollectableEffect and its Bow call.
				bowCollectable.AddComponent<CollectableEffect>().Bow();

				Destroy(pozOfCollectable);
				
			}
			
			
		}
		
		
	}
	
	/// <summary>
	/// Bows share meshes: ScreamingBow uses the same quiver index as ForestBow (1) with arrows 5,
	/// and WoodenBow the same quiver as IceBow (3) with arrows 4.
	/// </summary>
	void  SetTobolac ( string bow  ){
		switch (bow){		
		case  "BowOfPelrerel":
			Tobolac.GetComponent<MeshFilter>().mesh = tobolci[0];
			int childrenCount  = Tobolac.transform.childCount;
			// SetArrowMesh runs once per child with the same mesh, and not at all when Tobolac has
			// no children.
			for (int i = 0; i < childrenCount; i++){
				Tobolac.transform.GetChild(i).GetComponent<MeshFilter>().mesh = arrows[0];
				heroController.SetArrowMesh(arrows[0]);
			}
			Tobolac.SetActive(true);
			break;
			
		case  "ForestBow":
			Tobolac.GetComponent<MeshFilter>().mesh = tobolci[1];
			int childrenCount1  = Tobolac.transform.childCount;
			for (int i = 0; i < childrenCount1; i++){
				Tobolac.transform.GetChild(i).GetComponent<MeshFilter>().mesh = arrows[1];
				heroController.SetArrowMesh(arrows[1]);
			}
			Tobolac.SetActive(true);
			break;
			
		case  "GoldenBow":
			Tobolac.GetComponent<MeshFilter>().mesh = tobolci[2];
			int childrenCount2  = Tobolac.transform.childCount;
			for (int i = 0; i < childrenCount2; i++){
				Tobolac.transform.GetChild(i).GetComponent<MeshFilter>().mesh = arrows[4];
				heroController.SetArrowMesh(arrows[4]);
			}
			Tobolac.SetActive(true);
			break;
			
		case  "IceBow":
			Tobolac.GetComponent<MeshFilter>().mesh = tobolci[3];
			int childrenCount3  = Tobolac.transform.childCount;
			for (int i = 0; i < childrenCount3; i++){
				Tobolac.transform.GetChild(i).GetComponent<MeshFilter>().mesh = arrows[2];
				heroController.SetArrowMesh(arrows[2]);
			}
			Tobolac.SetActive(true);
			break;
			
		case  "KnightBow":
			Tobolac.GetComponent<MeshFilter>().mesh = tobolci[4];
			int childrenCount4  = Tobolac.transform.childCount;
			for (int i = 0; i < childrenCount4; i++){
				Tobolac.transform.GetChild(i).GetComponent<MeshFilter>().mesh = arrows[3];
				heroController.SetArrowMesh(arrows[3]);
			}
			Tobolac.SetActive(true);
			break;
			
			
		case  "PesantBow":
			Tobolac.GetComponent<MeshFilter>().mesh = tobolci[5];
			int childrenCount5  = Tobolac.transform.childCount;
			for (int i = 0; i < childrenCount5; i++){
				Tobolac.transform.GetChild(i).GetComponent<MeshFilter>().mesh = arrows[0];
				heroController.SetArrowMesh(arrows[0]);
			}
			Tobolac.SetActive(true);
			break;
			
		case  "ScreamingBow":
			Tobolac.GetComponent<MeshFilter>().mesh = tobolci[1];
			int childrenCount6  = Tobolac.transform.childCount;
			for (int i = 0; i < childrenCount6; i++){
				Tobolac.transform.GetChild(i).GetComponent<MeshFilter>().mesh = arrows[5];
				heroController.SetArrowMesh(arrows[5]);
			}
			Tobolac.SetActive(true);
			break;

		case  "WoodenBow":
			Tobolac.GetComponent<MeshFilter>().mesh = tobolci[3];
			int childrenCount7  = Tobolac.transform.childCount;
			for (int i = 0; i < childrenCount7; i++){
				Tobolac.transform.GetChild(i).GetComponent<MeshFilter>().mesh = arrows[4];
				heroController.SetArrowMesh(arrows[4]);
			}
			Tobolac.SetActive(true);
			break;
			
		}
	}
}
