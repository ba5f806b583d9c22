/*
 * Keeps the hero's ten spells in step across their prefabs, a cached table and four quick-use
 * slots, and casts them. Each prefab in skills carries a SkillCollect. RefreshArray rebuilds
 * arrayOFMagic from those components as fresh Magic objects indexed by id minus one.
 * RefreshQuickArray then re-points quickArray at the new objects, so after any change the two must
 * run in that order. Unlock state and slot ids are read from two text assets and saved as string
 * arrays, and ActivateSkill finds a prefab by id, checks the hero's points, spawns the prefab and
 * plays a cached sound.
 */
using UnityEngine;
using System.Collections;

public class Skills : MonoBehaviour {

	/// <summary>
	/// Text with one skill per line, as three comma-separated fields: id, unlocked flag and
	/// in-progress flag.
	/// </summary>
	public TextAsset magicInTxt;
	/// <summary>
	/// Text of quick-slot skill ids separated by commas or lines, in slot order; an id of 0 leaves
	/// a slot empty.
	/// </summary>
	public TextAsset magicQuickInTxt;
	/// <summary>
	/// Skill prefabs whose SkillCollect ids must lie between 1 and 10, since RefreshArray stores
	/// each at index id minus one of a ten-entry array.
	/// </summary>
	public GameObject[] skills;

	private GameObject Hero;
	private CameraAudio cameraAudio;
	/// <summary>
	/// Cached Magic per skill at index id - 1; every RefreshArray call replaces all of its entries
	/// with new objects.
	/// </summary>
	private Magic[] arrayOFMagic = new Magic[10];
	/// <summary>
	/// Four quick-use slots where null means empty; entries are objects from arrayOFMagic, so they
	/// go stale after RefreshArray until RefreshQuickArray re-points them.
	/// </summary>
	private Magic[] quickArray = new Magic[4];
	private Magic magic;
	/// <summary>
	/// Prefab chosen by the last GOForId call; it keeps its previous value when no id matched.
	/// </summary>
	private GameObject curentGO;	
	/// <summary>
	/// Slot cursor for SetSkillsToQuick; it persists between calls and wraps from 4 back to 0.
	/// </summary>
	private int loadquickId = 0;

	private void Awake(){
		arrayOFMagic = new Magic[10];
		quickArray = new Magic[4];
		if (!Hero){
			Hero = GameObject.FindGameObjectWithTag("Hero");
		}
		// The cached table must be filled before quick slots are re-pointed; the slots are all
		// null at this point, so RefreshQuickArray changes nothing yet.
		RefreshArray();
		RefreshQuickArray();
		cameraAudio = Camera.main.GetComponent<CameraAudio>();
	}

	/// <summary>
	/// Locks every prefab's skill but leaves arrayOFMagic untouched, so cached entries show the old
	/// unlocked flag until RefreshArray runs.
	/// </summary>
	public void ResetAllSkills(){
		foreach (GameObject skill in skills){
			SkillCollect sCollect = skill.GetComponent<SkillCollect>();
			sCollect.SetUnLockedData (false);
		}
	}
	
	/// <summary>
	/// Unlike GetSkill, id here is the zero-based index, so id 0 saves the skill whose own id is 1.
	/// The three values come back as text, the same fields LoadSkills reads.
	/// </summary>
	public string[] SaveSkills(int id){
		string[] sToSave = new string[3];
		sToSave[0] = arrayOFMagic[id].id.ToString();
		sToSave[1] = arrayOFMagic[id].unLocked.ToString();
		sToSave[2] = arrayOFMagic[id].isSkillInProgress.ToString();
		return sToSave;
	}

	public void LoadSkills(){
		// Splitting on the first character of the literal, the carriage return, leaves a leading
		// line feed on each later line, which the TrimStart calls strip. Every line, including any
		// trailing one, must hold three comma fields or the indexing throws.
		string[] sInTxt = magicInTxt.text.Split("\r\n"[0]);
		foreach(string line in sInTxt){
			string[] parameters = line.Split(","[0]);
			SetAttributesToPrefabs(parameters[0].TrimStart (), 
			 parameters[1].TrimStart (), parameters[2].TrimStart ());
			// Reapplies the whole quick-slot file after every skill line; SetQuickSkillArray skips
			// ids already placed, so repeated passes do not put one spell in two slots.
			LoadQuickSkills();
		}
	}

	/// <summary>
	/// Parses the fields (int.Parse and bool.Parse throw on malformed text such as "yes"), pushes
	/// the unlocked flag to every prefab with that id and reloads it, then rebuilds the cached
	/// table.
	/// </summary>
	public void SetAttributesToPrefabs(string tID, string tUnLocked, 
		string tIsInProgress){
		// String to int
		int id = int.Parse (tID);
		// String to bool
		bool unLocked = bool.Parse (tUnLocked);
		bool isInProgress = bool.Parse (tIsInProgress);
		// Set the attributes for each skill-item in skills array from the txt file
		foreach(GameObject skill in skills){
			SkillCollect sCollect = skill.GetComponent<SkillCollect>();
			if (id == sCollect.GetId()){
				sCollect.SetUnLockedData(unLocked);
				sCollect.SetAfterLoad();
			}
		}
		RefreshArray();
	}

	/// <summary>
	/// Empty slots are written as "0", which SetSkillsToQuick reads back as a skipped slot; slots
	/// holding ids 3, null, null, 5 save as 3,0,0,5.
	/// </summary>
	public string[] SaveQuickSkills(){
		string[] sToSave= {"0","0","0","0"};
		if (quickArray[0] != null){
			sToSave[0] = quickArray[0].id.ToString();
		}
		if (quickArray[1] != null){
			sToSave[1] = quickArray[1].id.ToString();
		}
		if (quickArray[2] != null){
			sToSave[2] = quickArray[2].id.ToString();
		}
		if (quickArray[3] != null){
			sToSave[3] = quickArray[3].id.ToString();
		}
		return sToSave;
	}

	public void LoadQuickSkills(){
		// Same carriage-return split as LoadSkills; each field is one slot id.
		string[] sInTxt = magicQuickInTxt.text.Split("\r\n"[0]);
		foreach(string line in sInTxt){
			string[] parameters = line.Split(","[0]);
			foreach (string parameter in parameters){
				SetSkillsToQuick(parameter.TrimStart ());
			}
		}
		RefreshQuickArray();
	}

	/// <summary>
	/// Places id in the slot at loadquickId when a cached skill has that id, then moves the cursor.
	/// Tracing "3, 0, 5, 1" from cursor 0: 3 fills slot 0 and the cursor goes to 1; 0 matches
	/// nothing but still moves it to 2; 5 fills slot 2; 1 fills slot 3 and the cursor wraps to 0.
	/// int.Parse throws on text that is not a number.
	/// </summary>
	public void SetSkillsToQuick(string tId){
		int id = int.Parse (tId);
		for (int i = 0; i<arrayOFMagic.Length; i++){
			if (arrayOFMagic[i] != null && arrayOFMagic[i].id == id){
				SetQuickSkillArray(loadquickId, id);
				loadquickId++;
			}
			// The wrap check runs inside the loop, after each cached entry is examined.
			if (loadquickId > 3){
				loadquickId = 0;
			}
		}
		if (id == 0){
			loadquickId++;
		}
		RefreshQuickArray();
	}
	
	/// <summary>
	/// Every call creates new Magic objects, so references held elsewhere, including quickArray, go
	/// stale until RefreshQuickArray runs. SetName and SetSkillData run before the getters so the
	/// values read come from the prefab's current data. An id of 0 or above 10 makes the indexing
	/// throw.
	/// </summary>
	public void RefreshArray(){
		foreach(GameObject skill in skills){
			magic = new Magic();

			skill.GetComponent<SkillCollect>().SetName(skill.name);
			skill.GetComponent<SkillCollect>().SetSkillData();
			magic.id = skill.GetComponent<SkillCollect>().GetId();
			magic.nameOfMagic = skill.GetComponent<SkillCollect>().GetName();
			magic.unLocked = skill.GetComponent<SkillCollect>().GetUnLocked();
			magic.manaCost = skill.GetComponent<SkillCollect>().GetManaCost();
			magic.isSkillInProgress = skill.GetComponent<SkillCollect>().GetIsSkillInProgress();
			arrayOFMagic[magic.id - 1] = magic;
		}
	}

	/// <summary>
	/// id is one-based, so GetSkill(1) returns index 0; the object returned is current only until
	/// the next RefreshArray.
	/// </summary>
	public Magic GetSkill(int id){
		return arrayOFMagic[id - 1];
	}

	/// <summary>
	/// Returns the live array, not a copy, so callers see later swaps and reassignments.
	/// </summary>
	public Magic[] GetQuickSkillsArray(){
		return quickArray;
	}

	/// <summary>
	/// Rebuilds first, so the entries reflect the prefabs' present state.
	/// </summary>
	public Magic[] GetSkillsArray(){
		RefreshArray();
		return arrayOFMagic;
	}

	/// <summary>
	/// Ignores out-of-range input (slot 0 to 3, id 1 to 10) and any id already in some slot;
	/// putting id 3 in slot 2 while slot 0 holds id 3 does nothing.
	/// </summary>
	public void SetQuickSkillArray(int quickId, int magicId){
		bool bIsSet = false;
		if (quickId < 4 && quickId >= 0 && magicId > 0 && magicId < 11){
			for (int i = 0; i < 4; i++){
				if (quickArray[i] != null && quickArray[i].id == magicId){
					bIsSet = true;
				}
			}
			if (!bIsSet){
				if (quickArray[quickId] == null){
					quickArray[quickId] = new Magic();
				}
				quickArray[quickId] = arrayOFMagic[magicId - 1];
			}
		}
	}

	public void RefreshQuickArray(){
		// Looks each slotted id up again in the rebuilt table, so slots pick up new unlocked and
		// in-progress values; empty slots stay null.
		for (int i = 0; i < 4; i++){
			if (quickArray[i] != null){
				quickArray[i] = arrayOFMagic[quickArray[i].id - 1];
			}
		}
	}
	
	/// <summary>
	/// Swaps two slots, including empty ones, and returns false without change when either index is
	/// outside 0 to 3. The same index passed twice changes nothing but still returns true.
	/// </summary>
	public bool ChangeQuickArray(int quickSelectedId, int quickLastSelectedId){
		if (quickSelectedId < 4 && quickSelectedId >= 0 && 
		    quickLastSelectedId < 4 && quickLastSelectedId >= 0){
			Magic aMagic = new Magic();
			aMagic = quickArray[quickSelectedId];
			quickArray[quickSelectedId] = quickArray[quickLastSelectedId];
			quickArray[quickLastSelectedId] = aMagic;
			return true;
		}		
		return false;
	}

	/// <summary>
	/// Unlocks the prefab found by GOForId and rebuilds the table, but does not re-point
	/// quickArray. If no prefab has that id, the prefab from the previous GOForId call is the one
	/// unlocked.
	/// </summary>
	public void UnlockSkill(int idSkill){
		GOForId(idSkill);
		SkillCollect magic = curentGO.GetComponent<SkillCollect>();
		magic.SetUnLockedData(true);
		RefreshArray();
		Resources.UnloadUnusedAssets();
	}

	/// <summary>
	/// runStop true casts the spell with that id; false ends it through ActivateSkill(false)
	/// followed by both refreshes. Most casts need astral points strictly above the skill's mana
	/// cost, so a cost of 35 with exactly 35 points does nothing. The branch is chosen by prefab
	/// name, and an unmatched name returns with no effect. After a cast, RefreshArray then
	/// RefreshQuickArray keep the cached in-progress state current.
	/// </summary>
	public void ActivateSkill(int ID, bool runStop){
		GOForId(ID);
		SkillCollect skill = curentGO.GetComponent<SkillCollect>();
		string nameOfPrefab = skill.GetName();

		switch (nameOfPrefab){
		case "IrdionBlessing":
			if (runStop){
				if (Hero.GetComponent<UnitStatHero>().GetAstralPoints() > skill.GetManaCost()){
					skill.ActivateSkill(true);
					RefreshArray();
					RefreshQuickArray();
					// Spawned 2.2 units above the hero and parented to it, so it follows the hero.
					Vector3 pos = new Vector3(Hero.transform.position.x, 
					                          Hero.transform.position.y + 2.2f,
					                          Hero.transform.position.z);
					GameObject go = ( GameObject ) Instantiate( 
					                                           curentGO,
					                                           pos,
					                                           Quaternion.identity );
					go.transform.parent = Hero.transform;
					// Clips are searched by name in the camera's shared list; on a miss the clip
					// is loaded from Resources and added to that list for later lookups.
					if (cameraAudio.soundEffectsON){
						AudioClip irdionBlesing = cameraAudio.clips.Find(ac => ac.name == "IrdionBlesing");
						if (irdionBlesing == null){
							irdionBlesing = 
								(AudioClip)Resources.Load(ItemPrefabPaths.IRDION_BLESSING);
							cameraAudio.clips.Add(irdionBlesing);
						}
						audio.PlayOneShot(irdionBlesing);
					}
				}
			} else {
				skill.ActivateSkill(false);
				RefreshArray();
				RefreshQuickArray();
			}
			return;
		case "FrostBolt":
			if (runStop){
				if (Hero.GetComponent<UnitStatHero>().GetAstralPoints() > skill.GetManaCost()){
					// Targets only the first enemy in the hero's list; with no enemies nothing is
					// spawned and the skill is not marked active, but the sound below still plays.
					ArrayList tempArr = Hero.GetComponent<HeroInit>().GetListOfEnemies ();
					if(tempArr.Count > 0){
						PlaseOfCollControlers.SetPositionOfWeaponLoaders();
						Transform pointer = PlaseOfCollControlers.weaponLoader.HeroMagicHand.transform;
						GameObject enemy =  (GameObject)tempArr[0];
						Transform enemyTargetPos = enemy.transform.FindChild("MagicTargetPoint");
						// Turns the magic hand toward the enemy's MagicTargetPoint child so the
						// bolt spawns aimed at it.
						pointer.LookAt (enemyTargetPos.position);
						GameObject go = (GameObject)
							Instantiate(curentGO, pointer.position,
							            pointer.rotation);
						// Speed is 30 times the fixed timestep along the bolt's forward axis; at a
						// 0.02 s step that is 0.6 units per second.
						go.rigidbody.velocity = go.transform.TransformDirection(
							Vector3.forward * 
							30f *
							Time.fixedDeltaTime);

						go.GetComponent<FrostBolt>().SetEnemyName(enemy);
						skill.ActivateSkill(true);
						RefreshArray();
						RefreshQuickArray();
					}
					if (cameraAudio.soundEffectsON){
						AudioClip frostBolt = cameraAudio.clips.Find(ac => ac.name == "FrostBolt");
						if (frostBolt == null){
							frostBolt = 
								(AudioClip)Resources.Load(ItemPrefabPaths.FROST_BOLT);
							cameraAudio.clips.Add(frostBolt);
						}
						audio.PlayOneShot(frostBolt);
					}
				}
			} else {
				skill.ActivateSkill(false);
				RefreshArray();
				RefreshQuickArray();
			}
			return;
		case "Thunderbolt":
			if (runStop){
				if (Hero.GetComponent<UnitStatHero>().GetAstralPoints() > skill.GetManaCost()){
					ArrayList tempArr = Hero.GetComponent<HeroInit>().GetListOfEnemies ();
					if(tempArr.Count > 0){
						GameObject enemy =  (GameObject)tempArr[0];
						Transform enemyTargetPos = enemy.transform.FindChild("MagicTargetPoint");
						Vector3 pos = new Vector3(enemyTargetPos.position.x, 
						                          enemyTargetPos.position.y, 
						                          enemyTargetPos.position.z);
						skill.ActivateSkill(true);
						RefreshArray();
						RefreshQuickArray();
						PlaseOfCollControlers.SetPositionOfWeaponLoaders();
						Transform pointer = PlaseOfCollControlers.weaponLoader.HeroMagicHand.transform;
						// Spawned at the magic hand with the hand's local rotation and parented to
						// it, so it moves with the hand.
						GameObject go = (GameObject)
							Instantiate(curentGO, pointer.position,
							            pointer.localRotation);
						go.transform.parent = pointer;
					}
					if (cameraAudio.soundEffectsON){
						AudioClip thundebolt = cameraAudio.clips.Find(ac => ac.name == "Thunderbolt");
						if (thundebolt == null){
							thundebolt = 
								(AudioClip)Resources.Load(ItemPrefabPaths.THUNDERBOLT);
							cameraAudio.clips.Add(thundebolt);
						}
						audio.PlayOneShot(thundebolt);
					}
				}
			} else {
				skill.ActivateSkill(false);
				RefreshArray();
				RefreshQuickArray();
			}
			return;
		case "ParalysisStiffAsStone":
			ParalysisStiffAsStone executions = ((ParalysisStiffAsStone) transform.GetComponent(
			"ParalysisStiffAsStone"));
			
			if (runStop){
				if (Hero.GetComponent<UnitStatHero>().GetAstralPoints() > skill.GetManaCost()){
					ArrayList tempArr = Hero.GetComponent<HeroInit>().GetListOfEnemies ();
					if(tempArr.Count > 0){
						GameObject enemy =  (GameObject)tempArr[0];
						Vector3 pos = new Vector3(enemy.transform.position.x, 
						                          enemy.transform.position.y, 
						                          enemy.transform.position.z);
						skill.ActivateSkill(true);
						RefreshArray();
						RefreshQuickArray();
						GameObject go = (GameObject)
							Instantiate(curentGO, pos,
							            Quaternion.identity);
						// The first enemy is killed outright through KillInstantly, right after
						// the effect is spawned at its position.
						enemy.GetComponent<UnitStat>().KillInstantly();
					}
					if (cameraAudio.soundEffectsON){
						AudioClip irdionBlesing = cameraAudio.clips.Find(ac => ac.name == "IrdionBlesing");
						if (irdionBlesing == null){
							irdionBlesing = 
								(AudioClip)Resources.Load(ItemPrefabPaths.PARALYSIS_STONE);
							cameraAudio.clips.Add(irdionBlesing);
						}
						audio.PlayOneShot(irdionBlesing);
					}
				}
			} else {
				skill.ActivateSkill(false);
				RefreshArray();
				RefreshQuickArray();
			}
			return;	
		case "IrdionHammer":
			if (runStop){
				int currAstral = Hero.GetComponent<UnitStatHero>().GetAstralPoints();
				int maxAstral = Hero.GetComponent<UnitStatHero>().GetMaxAstralPoints();
				// The cost is a quarter of maximum astral points, truncated: a maximum of 100
				// gives 25 and 99 gives 24. The cast needs current points above that amount, and
				// the same amount is drained through RegenerateMana with a negative value, but
				// only when an enemy exists.
				int quaterAstral = (int)(0.25f*maxAstral);
				if (currAstral > quaterAstral){
					ArrayList tempArr = Hero.GetComponent<HeroInit>().GetListOfEnemies ();
					if(tempArr.Count > 0){
						GameObject enemy =  (GameObject)tempArr[0];
						Vector3 pos = new Vector3(enemy.transform.position.x, 
						                          enemy.transform.position.y, 
						                          enemy.transform.position.z);
						skill.ActivateSkill(true);
						RefreshArray();
						RefreshQuickArray();
						GameObject go = (GameObject)
							Instantiate(curentGO, pos,
							            Quaternion.identity);
						Hero.GetComponent<UnitStatHero>().RegenerateMana(-quaterAstral);
					}
					if (cameraAudio.soundEffectsON){
						AudioClip irdionHammer = cameraAudio.clips.Find(ac => ac.name == "IrdionHammer(1)");
						if (irdionHammer == null){
							irdionHammer = 
								(AudioClip)Resources.Load(ItemPrefabPaths.IRDION_HAMMER);
							cameraAudio.clips.Add(irdionHammer);
						}
						audio.PlayOneShot(irdionHammer);
					}
				}
			} else {
				skill.ActivateSkill(false);
				RefreshArray();
				RefreshQuickArray();
			}
			return;
		case "YarsWill":
			YarsWill executions1 = ((YarsWill) transform.GetComponent(
				"YarsWill"));
			
			if (runStop){
				if (Hero.GetComponent<UnitStatHero>().GetAstralPoints() > skill.GetManaCost()){
					skill.ActivateSkill(true);
					RefreshArray();
					RefreshQuickArray();
					// Spawns offset by 2 on each axis from the hero's local position; no enemy is
					// needed and no sound plays here.
					Vector3 pos = new Vector3(
						Hero.transform.localPosition.x + 2.0f, 
					                          Hero.transform.localPosition.y + 2.0f, 
					                          Hero.transform.localPosition.z + 2.0f);
					GameObject go = (GameObject)
						Instantiate(curentGO, pos,
						            Quaternion.identity);
				}
			} else {
				skill.ActivateSkill(false);
				RefreshArray();
				RefreshQuickArray();
			}
			return;
		case "YarsPath":
			YarsPath executions3 = ((YarsPath) transform.GetComponent(
				"YarsPath"));
			
			if (runStop){
				// Checks vitality points, not astral points, against the skill's cost.
				if (Hero.GetComponent<UnitStatHero>().GetVitalityPoints() > skill.GetManaCost()){
					skill.ActivateSkill(true);
					RefreshArray();
					RefreshQuickArray();
					PlaseOfCollControlers.SetPositionOfArmorLoaders();
					Transform pointer = Hero.transform;
					GameObject go = (GameObject)
							Instantiate(curentGO, pointer.position,
					            		Quaternion.identity);
					if (cameraAudio.soundEffectsON){
						AudioClip yarsPath = cameraAudio.clips.Find(ac => ac.name == "YarsPath");
						if (yarsPath == null){
							yarsPath = 
								(AudioClip)Resources.Load(ItemPrefabPaths.YARS_PATH);
							cameraAudio.clips.Add(yarsPath);
						}
						audio.PlayOneShot(yarsPath);
					}
				}
			} else {
				skill.ActivateSkill(false);
				RefreshArray();
				RefreshQuickArray();
			}
			return;
		case "DevineTouch":
			DevineTouch executions2 = ((DevineTouch) transform.GetComponent(
				"DevineTouch"));
			
			if (runStop){
				if (Hero.GetComponent<UnitStatHero>().GetAstralPoints() > skill.GetManaCost()){
					skill.ActivateSkill(true);
					RefreshArray();
					RefreshQuickArray();
					Transform pointer = Hero.transform;
					Vector3 pos = new Vector3(
							Hero.transform.localPosition.x, 
						                          Hero.transform.localPosition.y, 
						                          Hero.transform.localPosition.z);
					GameObject go = (GameObject)
							Instantiate(curentGO, pos,
							            Quaternion.identity);
					PlaseOfCollControlers.SetPositionOfArmorLoaders();
					// Parented to the armor loader's torso after SetPositionOfArmorLoaders runs,
					// so the effect follows the body.
					go.transform.parent = PlaseOfCollControlers.armorLoader.Torso.transform;
					if (cameraAudio.soundEffectsON){
						AudioClip devineTouch = cameraAudio.clips.Find(ac => ac.name == "DevineTouch");
						if (devineTouch == null){
							devineTouch = 
								(AudioClip)Resources.Load(ItemPrefabPaths.DEVINE_TOUCH);
							cameraAudio.clips.Add(devineTouch);
						}
						audio.PlayOneShot(devineTouch);
					}
				}
			} else {
				skill.ActivateSkill(false);
				RefreshArray();
				RefreshQuickArray();
			}
			return;
		case "Storm":
			Storm executions4 = ((Storm) transform.GetComponent(
			"Storm"));
			
			if (runStop){
				if (Hero.GetComponent<UnitStatHero>().GetAstralPoints() > skill.GetManaCost()){
					// The mana cost is drained once up front, before enemies are checked, so the
					// points are spent even when nobody is in range.
					Hero.GetComponent<UnitStatHero>().RegenerateMana(-skill.GetManaCost());
					ArrayList tempArr = Hero.GetComponent<HeroInit>().GetListOfEnemies ();
					if(tempArr.Count > 0){
						// The enemy list is copied to an array, then one storm is spawned per
						// enemy, turned -90 degrees about its local x axis and given that enemy's
						// name; ActivateSkill(true) and both refreshes repeat for each enemy.
						GameObject[] arrEnemies = new GameObject[tempArr.Count];
						for (int i = 0; i < tempArr.Count; i++){
							arrEnemies[i] = (GameObject)tempArr[i];
						}
						for (int iEnemy = 0; iEnemy < arrEnemies.Length; iEnemy++ ){
							GameObject enemy = arrEnemies[iEnemy];							
							Vector3 pos = new Vector3(enemy.transform.position.x, 
							                          enemy.transform.position.y, 
							                          enemy.transform.position.z);
							skill.ActivateSkill(true);
							RefreshArray();
							RefreshQuickArray();
							GameObject go = (GameObject)
								Instantiate(curentGO, pos,
								            Quaternion.identity);
							go.transform.RotateAroundLocal(Vector3.right, -90);
							go.GetComponent<Storm>().WhatEnemy(enemy.name);
						}
					}
					if (cameraAudio.soundEffectsON){
						AudioClip thundebolt = cameraAudio.clips.Find(ac => ac.name == "Thunderbolt");
						if (thundebolt == null){
							thundebolt = 
								(AudioClip)Resources.Load(ItemPrefabPaths.STORM);
							cameraAudio.clips.Add(thundebolt);
						}
						audio.PlayOneShot(thundebolt);
					}
				}
			} else {
				skill.ActivateSkill(false);
				RefreshArray();
				RefreshQuickArray();
			}
			return;
		case "YarsWrath":
			if (runStop){
				if (Hero.GetComponent<UnitStatHero>().GetAstralPoints() > skill.GetManaCost()){
					ArrayList tempArr = Hero.GetComponent<HeroInit>().GetListOfEnemies ();
					if(tempArr.Count > 0){
						PlaseOfCollControlers.SetPositionOfWeaponLoaders();
						Transform pointer = PlaseOfCollControlers.weaponLoader.HeroMagicHand.transform;
						GameObject enemy =  (GameObject)tempArr[0];				
						Transform enemyTargetPos = enemy.transform.FindChild("MagicTargetPoint");
						// LookAt here takes the target transform itself, which aims at the same
						// point FrostBolt uses.
						pointer.LookAt (enemyTargetPos);
						GameObject go = (GameObject)
							Instantiate(curentGO, pointer.position,
							            pointer.rotation);
						go.rigidbody.velocity = go.transform.TransformDirection(
							Vector3.forward *
							30f * 
							Time.fixedDeltaTime);
						go.GetComponent<YarsWrath>().SetEnemyName(enemy);
						skill.ActivateSkill(true);
						RefreshArray();
						RefreshQuickArray();
					}
					if (cameraAudio.soundEffectsON){
						AudioClip yarsWrath = cameraAudio.clips.Find(ac => ac.name == "YarsWrath");
						if (yarsWrath == null){
							yarsWrath = 
								(AudioClip)Resources.Load(ItemPrefabPaths.YARS_WRATH);
							cameraAudio.clips.Add(yarsWrath);
						}
						audio.PlayOneShot(yarsWrath);
					}
				}
			} else {
				skill.ActivateSkill(false);
				RefreshArray();
				RefreshQuickArray();
			}
			return;

		}
	}

	/// <summary>
	/// oneTwo true plays the YarsWill clip and false plays the YarsWill-Vrtlog clip, each found or
	/// loaded through the same clip cache as the spell sounds.
	/// </summary>
	public void SetYarsWillSound(bool oneTwo){
		if (cameraAudio.soundEffectsON){
			if (oneTwo){
				AudioClip yarsWill = cameraAudio.clips.Find(ac => ac.name == "YarsWill");
				if (yarsWill == null){
					yarsWill = 
						(AudioClip)Resources.Load(ItemPrefabPaths.YARS_WILL);
					cameraAudio.clips.Add(yarsWill);
				}
				audio.PlayOneShot(yarsWill);
			} else {
				AudioClip yarsWill = cameraAudio.clips.Find(ac => ac.name == "YarsWill-Vrtlog");
				if (yarsWill == null){
					yarsWill = 
						(AudioClip)Resources.Load(ItemPrefabPaths.YARS_WILL_VRTLOG);
					cameraAudio.clips.Add(yarsWill);
				}
				audio.PlayOneShot(yarsWill);
			}
		}
	}

	/// <summary>
	/// Scans every prefab without stopping, so with duplicate ids the last match wins; with no
	/// match curentGO stays as it was.
	/// </summary>
	private void GOForId(int ID){
		foreach (GameObject skill in skills){
			if (skill.GetComponent<SkillCollect>().GetId() == ID){
				curentGO = skill;
			}
		}		
	}

}
