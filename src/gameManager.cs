/*
 * The coordinator, on the object named and tagged "GameCoordinator" in every scene. levelNum tells
 * the scene (0 menu or tutorial, 1-10 the levels) and is set in the scene. It keeps the level's
 * quest objects and hidden enemies and wakes them when a quest changes; it saves a game into a
 * slot (slot list, hero, pickups, props, enemies, quests, fog) and loads a slot, a new game or the next
 * level through the splash screen on gSaveObj. One frame after the new scene starts it restores
 * what gameRecord asked for (a slot, or the hero carried over a level crossing as slot 99), then
 * sets start, which the in-game Hud waits for.
 */
using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;

public class gameManager : MonoBehaviour
{
	public int levelNum = 0;
	//the level is set up, loaded data included
	public bool start = false;

	private heroManager heroMan;
	private collectableManager collMan;
	private List<GameObject> questList = new List<GameObject>();
	private List<GameObject> hiddenEnemies = new List<GameObject>();
	//a new game was chosen in this scene, so the next level is not a crossing
	private bool newGameAsked = false;

	private const string LEVEL_SAVE = "levelSave";

	//the level part of a save slot: props, enemies and quests
	[Serializable]
	public class levelSaveClass
	{
		public int levelNum;
		public propData[] props;
		public enemyData[] enemies;
		public int[] questIDs;
		public bool[] questActivated;
		public bool[] questFinished;
		//the fog level bought and the level's revealed fog grid, a byte a cell (the serializer takes no bool[,])
		public int fogLevel;
		public int fogWidth;
		public byte[] fogCells;
	}

	void Awake()
	{
		heroMan = new heroManager();
		heroMan.setupManager();
		collMan = new collectableManager();
	}

	void Start()
	{
		StartCoroutine(StartLevel());
	}

	private IEnumerator StartLevel()
	{
		//one frame later every object of the scene has run its Start (hidden enemies registered)
		yield return null;
		bool autoSave = false;
		gameRecord gRec = GetRecord();
		if (levelNum > 0 && gRec != null && GameObject.FindGameObjectWithTag("Hero") != null)
		{
			//keep only the hero of the record
			HelpFunctions.ReturnHeroFromGSave();
			if (gRec.getLoadGameTrue())
			{
				LoadSlot(gRec.getSlotNum());
				autoSave = true;
			}
			else if (gRec.isProgressingLevel())
			{
				LoadHero(99);
				autoSave = true;
			}
		}
		start = true;
		if (autoSave)
		{
			//when the Hud is up, the loaded or reached level becomes the autosave
			yield return null;
			yield return null;
			SaveGame(constants.HERO_SAVE_SLOT);
		}
	}

	//////////////Level flow
	//a new game, the tutorial's end or the next level (then the hero crosses with all he has)
	public void goToLevel(int level)
	{
		if (levelNum > 0 && !newGameAsked && GameObject.FindGameObjectWithTag("Hero") != null)
		{
			heroMan.saveHero(99);
			GetRecord().setProgresingLevel();
		}
		else
		{
			GetRecord().setNotProgressingLevel();
		}
		loadLevel(level);
	}

	//load the level's scene behind the splash that runs
	public void loadLevel(int level)
	{
		SplashScreen splash = GetComponent<SplashScreen>();
		if (splash == null || !splash.enabled || splash.level != level)
		{
			//gSaveObj's splash outlives the load and fades out in the new scene
			splash = GameObject.Find("gSaveObj").GetComponent<SplashScreen>();
		}
		splash.StartCoroutine(splash.StartAsync(level));
	}

	public bool isProgressingLevel()
	{
		return GetRecord().isProgressingLevel();
	}

	public void setNotProgressingLevel()
	{
		GetRecord().setNotProgressingLevel();
	}

	//////////////Save slots
	public string getSlotString(int slot)
	{
		gameSaveClass gSave = new gameSaveClass();
		gSave.setupList();
		return gSave.getLevelNumString(slot);
	}

	public void LoadGame(int slot)
	{
		gameSaveClass gSave = new gameSaveClass();
		gSave.setupList();
		if (gSave.getLevelNumString(slot) == "Empty")
		{
			return;
		}
		//also sets the slot's hero type on the record
		int level = gSave.getLevelNumSlot(slot);
		GetRecord().loadSlot(slot);
		StartLoadSplash(level);
	}

	//after death or Continue: the autosave, or without one the level from its start
	public void LoadGameDead(int slot)
	{
		if (getSlotString(slot) == "Empty")
		{
			StartLoadSplash(levelNum > 0 ? levelNum : 1);
			return;
		}
		LoadGame(slot);
	}

	//new game: the autosave slot points to level 1 with the chosen hero, without hero or level data
	public void SaveEmptyGame()
	{
		newGameAsked = true;
		gameSaveClass gSave = new gameSaveClass();
		gSave.setupList();
		gSave.setData(constants.HERO_SAVE_SLOT, SlotLabel(1), 1, GetRecord().GetHeroType());
		gSave.Save(constants.HERO_SAVE_SLOT);
		heroSaveClass.Delete(constants.HERO_SAVE_SLOT);
		SaveLoad.DeleteSaveFile(LEVEL_SAVE + constants.HERO_SAVE_SLOT.ToString() + constants.SAVEGAME_EXT);
	}

	public void SaveGame(int slot)
	{
		gameRecord gRec = GetRecord();
		if (levelNum < 1 || gRec == null || GameObject.FindGameObjectWithTag("Hero") == null)
		{
			return;
		}
		//slot list: label, level, hero type
		gameSaveClass gSave = new gameSaveClass();
		gSave.setupList();
		gSave.setData(slot, SlotLabel(levelNum), levelNum, gRec.GetHeroType());
		gSave.Save(slot);

		heroMan.saveHero(slot);
		collMan.setupManager(GameObject.Find("LoadCollectables"));
		collMan.savecollectables(slot);

		levelSaveClass levelSave = new levelSaveClass();
		levelSave.levelNum = levelNum;
		levelSave.props = new propData[0];
		PropsHandler props = (PropsHandler)FindObjectOfType(typeof(PropsHandler));
		if (props != null)
		{
			props.SaveProps();
			levelSave.props = (propData[])props.getPropsArray().ToArray(typeof(propData));
		}

		List<enemyData> enemies = new List<enemyData>();
		foreach (GameObject enemy in GetEnemies())
		{
			UnitStat stat = enemy.GetComponent<UnitStat>();
			if (stat != null && stat.UnitIsDead())
			{
				continue;
			}
			enemyActCtrl ctrl = enemy.GetComponent<enemyActCtrl>();
			Vector3 pos = enemy.transform.position;
			enemies.Add(new enemyData(pos.x, pos.y, pos.z, enemy.transform.eulerAngles.y, enemy.GetComponent<enemyPrefabSave>().getEID(), enemy.name,
				ctrl != null ? ctrl.getQAct() : 0, ctrl != null ? ctrl.getQCom() : 0));
		}
		levelSave.enemies = enemies.ToArray();

		ArrayList quests = GameObject.FindGameObjectWithTag("MainCamera").GetComponent<Quests>().ShowAllLevelQuests();
		levelSave.questIDs = new int[quests.Count];
		levelSave.questActivated = new bool[quests.Count];
		levelSave.questFinished = new bool[quests.Count];
		for (int i = 0; i < quests.Count; i++)
		{
			Quest quest = (Quest)quests[i];
			levelSave.questIDs[i] = quest.questID;
			levelSave.questActivated[i] = quest.activate;
			levelSave.questFinished[i] = quest.finished;
		}
		levelSave.fogLevel = constants.FOG_WAR_LEVEL;
		bool[,] fog = GameObject.FindGameObjectWithTag("MainCamera").GetComponent<FogOfWar>().GetMapMatrix();
		levelSave.fogWidth = fog.GetLength(0);
		levelSave.fogCells = new byte[fog.Length];
		Buffer.BlockCopy(fog, 0, levelSave.fogCells, 0, fog.Length);
		SaveLoad.EncryptFile(LEVEL_SAVE + slot.ToString() + constants.SAVEGAME_EXT, levelSave);
	}

	//put the hero and the level of a save slot into this scene
	private void LoadSlot(int slot)
	{
		LoadHero(slot);
		levelSaveClass levelSave = (levelSaveClass)SaveLoad.DecryptFile(LEVEL_SAVE + slot.ToString() + constants.SAVEGAME_EXT);
		if (levelSave == null || levelSave.levelNum != levelNum)
		{
			return;
		}
		collMan.loadcollectables(slot);
		constants.FOG_WAR_LEVEL = levelSave.fogLevel;
		bool[,] fog = new bool[levelSave.fogWidth, levelSave.fogCells.Length / levelSave.fogWidth];
		Buffer.BlockCopy(levelSave.fogCells, 0, fog, 0, fog.Length);
		GameObject.FindGameObjectWithTag("MainCamera").GetComponent<FogOfWar>().SetMapMatrix(fog, levelSave.fogLevel);
		PropsHandler props = (PropsHandler)FindObjectOfType(typeof(PropsHandler));
		if (props != null)
		{
			props.ClearAllProps();
			props.setPropsArray(new ArrayList(levelSave.props));
		}
		LoadEnemies(levelSave.enemies);

		ArrayList quests = new ArrayList();
		for (int i = 0; i < levelSave.questIDs.Length; i++)
		{
			Quest quest = new Quest();
			quest.questID = levelSave.questIDs[i];
			quest.activate = levelSave.questActivated[i];
			quest.finished = levelSave.questFinished[i];
			quests.Add(quest);
		}
		GameObject.FindGameObjectWithTag("MainCamera").GetComponent<Quests>().SetLevel(quests, levelNum);
		//show and hide the quest objects as the quests had done
		foreach (Quest quest in quests)
		{
			if (quest.activate)
			{
				setQuestActivated(quest.questID);
			}
		}
		foreach (Quest quest in quests)
		{
			if (quest.finished)
			{
				setQuestCompleted(quest.questID);
			}
		}
	}

	private void LoadHero(int slot)
	{
		if (new heroSaveClass().Load(slot))
		{
			heroMan.loadHero(slot);
		}
	}

	//move the saved enemies to their places, hidden or shown as saved; the others were killed
	private void LoadEnemies(enemyData[] saved)
	{
		List<GameObject> inScene = GetEnemies();
		foreach (enemyData eData in saved)
		{
			GameObject enemy = FindEnemy(inScene, eData);
			if (enemy == null)
			{
				continue;
			}
			inScene.Remove(enemy);
			enemy.transform.position = new Vector3(eData.enemyPosition[0], eData.enemyPosition[1], eData.enemyPosition[2]);
			enemyActCtrl ctrl = enemy.GetComponent<enemyActCtrl>();
			if (ctrl == null)
			{
				continue;
			}
			ctrl.Orientate(eData.enemyOrientation);
			if (eData.eHidden)
			{
				ctrl.setSubQAct(eData.questActivated);
				ctrl.setSubQCom(eData.questCompleted);
			}
			else if (!ctrl.isActive())
			{
				//its quest had shown it: the same way again
				if (ctrl.getQAct() != 0)
				{
					ctrl.SubQuestActivated(ctrl.getQAct());
				}
				else
				{
					ctrl.SubQuestCompleted(ctrl.getQCom());
				}
			}
		}
		foreach (GameObject enemy in inScene)
		{
			hiddenEnemies.Remove(enemy);
			Destroy(enemy);
		}
	}

	//same name, the same quest numbers if there is such
	private GameObject FindEnemy(List<GameObject> inScene, enemyData eData)
	{
		GameObject byName = null;
		foreach (GameObject enemy in inScene)
		{
			if (enemy.name == eData.enemyName)
			{
				enemyActCtrl ctrl = enemy.GetComponent<enemyActCtrl>();
				if (ctrl == null || (ctrl.getQAct() == eData.questActivated && ctrl.getQCom() == eData.questCompleted))
				{
					return enemy;
				}
				if (byName == null)
				{
					byName = enemy;
				}
			}
		}
		return byName;
	}

	//every enemy of the level: the ones in the scene and the hidden ones
	private List<GameObject> GetEnemies()
	{
		List<GameObject> enemies = new List<GameObject>();
		foreach (GameObject enemy in GameObject.FindGameObjectsWithTag("Enemy"))
		{
			if (enemy.GetComponent<enemyPrefabSave>() != null && !enemies.Contains(enemy))
			{
				enemies.Add(enemy);
			}
		}
		foreach (GameObject enemy in hiddenEnemies)
		{
			if (enemy != null && !enemies.Contains(enemy))
			{
				enemies.Add(enemy);
			}
		}
		return enemies;
	}

	//////////////Quest objects and hidden enemies
	public void putQuestInList(GameObject quest)
	{
		if (!questList.Contains(quest))
		{
			questList.Add(quest);
		}
	}

	public void putEnemyInHiddenList(GameObject enemy)
	{
		if (!hiddenEnemies.Contains(enemy))
		{
			hiddenEnemies.Add(enemy);
		}
	}

	public void setQuestActivated(int questId)
	{
		foreach (GameObject quest in questList.ToArray())
		{
			if (quest != null)
			{
				quest.GetComponent<QuestActivate>().SubQuestActivated(questId);
			}
		}
		foreach (GameObject enemy in hiddenEnemies.ToArray())
		{
			if (enemy != null)
			{
				enemy.GetComponent<enemyActCtrl>().SubQuestActivated(questId);
			}
		}
	}

	public void setQuestCompleted(int questId)
	{
		foreach (GameObject quest in questList.ToArray())
		{
			if (quest != null)
			{
				quest.GetComponent<QuestActivate>().SubQuestDeActivated(questId);
			}
		}
		foreach (GameObject enemy in hiddenEnemies.ToArray())
		{
			if (enemy != null)
			{
				enemy.GetComponent<enemyActCtrl>().SubQuestCompleted(questId);
			}
		}
	}

	//////////////Helpers
	private gameRecord GetRecord()
	{
		GameObject gSaveObj = GameObject.Find("gSaveObj");
		return gSaveObj != null ? gSaveObj.GetComponent<gameRecord>() : null;
	}

	private void StartLoadSplash(int level)
	{
		SplashScreen splash = GameObject.Find("gSaveObj").GetComponent<SplashScreen>();
		splash.enabled = true;
		splash.StartLoadGameSplash(level);
	}

	private string SlotLabel(int level)
	{
		return "Level " + level.ToString() + "  " + DateTime.Now.ToString("dd.MM.yyyy HH:mm");
	}
}
