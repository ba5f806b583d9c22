/*
 * Holds the save-slot table as three parallel arrays (a label, a level number and a hero type per
 * slot) and reads and writes the whole table as one file through SaveLoad. setupList or Load fills
 * the arrays. setData rereads the file and then changes one slot, and Save writes the table back.
 * getLevelNumSlot also pushes that slot's hero type into the scene's gameRecord.
 */
using System;
using System.Xml.Serialization;
using UnityEngine;

[Serializable]
public class gameSaveClass
{
	public string[] listS;
	public int[] listN;
	public int[] heroIDs;

	public gameSaveClass()
	{
	}

	//////////////Level Selection Data
	//Setup the list of save slots from the save file,
	//or empty slots if there is no save file
	public void setupList()
	{
		listS = new string[constants.SAVE_SLOTS_NUM];
		listN = new int[constants.SAVE_SLOTS_NUM];
		heroIDs = new int[constants.SAVE_SLOTS_NUM];
		//check if save file exist
		string fullPath = constants.GAME_SAVE + constants.SAVEGAME_EXT;
		gameSaveClass savedGame = (gameSaveClass)SaveLoad.ReadSaveFile(fullPath);
		//fill the list
		for (int c = 0; c < 10; ++c)
		{
			if (savedGame != null)
			{
				listS [c] = savedGame.listS [c];
				listN [c] = savedGame.listN [c];
				// A file stored without heroIDs still loads, and its slots get hero type 0.
				if(savedGame.heroIDs != null)
				{
					heroIDs[c] = savedGame.heroIDs[c];
				}
				else
				{
					heroIDs[c] = 0;
				}
			}
			else
			{
				listS [c] = "Empty";
				listN [c] = -1;
				heroIDs[c] = 0;
			}
		}
	}

	public void setData(int num, string slotString, int numLev, int typeId)
	{
		// Only heroIDs is created here, so listS and listN must already exist, for example from
		// setupList or Load.
		if (heroIDs == null)
		{
			heroIDs = new int[constants.SAVE_SLOTS_NUM];
		}

		string fullPath = constants.GAME_SAVE + constants.SAVEGAME_EXT;
		gameSaveClass savedGame = (gameSaveClass)SaveLoad.ReadSaveFile(fullPath);
		// Rereading the file first keeps the other slots' stored values, so setData(2, ...)
		// changes index 2 only.
		if (savedGame != null)
		{
			for (int c = 0; c < 10; ++c)
			{
				listS [c] = savedGame.listS [c];
				listN [c] = savedGame.listN [c];
				if(savedGame.heroIDs != null)
				{
					heroIDs[c] = savedGame.heroIDs[c];
				}
				else
				{
					heroIDs[c] = 0;
				}
			}
		}

		listS [num] = slotString;
		listN [num] = numLev;
		heroIDs[num] = typeId;

	}

	public int getLevelNumSlot(int akoji)
	{
		gameRecord gRec = GameObject.Find("gSaveObj").GetComponent<gameRecord>();
		// A table loaded without hero types has null heroIDs, so the hero type falls back to 0.
		if(heroIDs == null)
		{
			gRec.SetHeroType(0);
		}
		else
		{
			gRec.SetHeroType(heroIDs [akoji]);
		}
		return listN [akoji];
	}
	
	public string getLevelNumString(int akoji)
	{
		return listS [akoji];
	}

	public void Save(int atab)
	{
		string fullPath = constants.GAME_SAVE + constants.SAVEGAME_EXT;
		SaveLoad.WriteSaveFile(fullPath, this);
	}

	//return true if save file exists and its data was loaded
	public bool Load() 
	{
		string fullPath = constants.GAME_SAVE + constants.SAVEGAME_EXT;
		gameSaveClass savedGame = (gameSaveClass)SaveLoad.ReadSaveFile(fullPath);

		if (savedGame != null)
		{
			listS = savedGame.listS;
			listN = savedGame.listN;
			heroIDs = savedGame.heroIDs;
			return true;
		}

		return false;
	}
}
