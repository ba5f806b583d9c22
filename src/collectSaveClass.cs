/*
 * Serializable container for saved pickups, with per-category arrays and counters alongside one
 * combined list. collectableManager fills listAll through setupList and addElement, and Save
 * writes the object through SaveLoad.EncryptFile. Load reads it back so that getCol and getNumCol
 * can rebuild Collectable objects.
 */
using System;

[Serializable]
public class collectSaveClass
{
	public int collectSaved;

	public collectData[] listA;

	public collectData[] listW;

	public collectData[] listS;

	public collectData[] listO;

	public int listCntA;

	public int listCntW;

	public int listCntS;

	public int listCntO;

	public int listCntAll;

	public collectData[] listAll;

	/// <summary>
	/// Sizes the four category arrays and zeroes every counter, leaving listAll as it was.
	/// </summary>
	public void setupList(int ac, int wc, int sc, int oc)
	{
		this.collectSaved = 0;
		this.listCntAll = 0;
		this.listCntA = 0;
		this.listCntW = 0;
		this.listCntS = 0;
		this.listCntO = 0;
		this.listA = new collectData[ac];
		this.listW = new collectData[wc];
		this.listS = new collectData[sc];
		this.listO = new collectData[oc];
	}

	/// <summary>
	/// Must be called before addElement with the exact number of entries to store.
	/// </summary>
	public void setupList(int al)
	{
		this.collectSaved = 0;
		this.listCntAll = 0;
		this.listAll = new collectData[al];
	}

	public void addElement(float ex, float ey, float ez, float erx, float ery, float erz, string et, string ename)
	{
		// The post-increment fills slots 0, 1, 2 in turn. Adding more entries than the size given
		// to setupList throws IndexOutOfRangeException.
		this.listAll[this.listCntAll++] = new collectData(ex, ey, ez, erx, ery, erz, et, ename);
	}

	/// <summary>
	/// Saves the file by reference to the integer about the tab using the save and load helper
	/// </summary>
	/// <param name='atab'>
	/// 0 - Adventure
	/// <para>
	/// 1 - Skirmish
	/// </para>
	/// <para>
	/// 2 - Challenge
	/// </para>
	/// </param>
	public void Save(int atab)
	{
		// The file name is the save prefix, the tab number and the extension, so tab 2 yields
		// prefix + "2" + extension.
		string filenname = constants.COLLECTABLES_SAVE + atab.ToString() + constants.SAVEGAME_EXT;
		SaveLoad.EncryptFile(filenname, this);
	}

	public void Load2(int atab)
	{
		string filenname = constants.COLLECTABLES_SAVE + atab.ToString() + constants.SAVEGAME_EXT;
		// Copies only the category arrays and their counters; listAll and listCntAll keep their
		// current values.
		collectSaveClass collectSaveClass = (collectSaveClass)SaveLoad.DecryptFile(filenname);
		this.listCntA = collectSaveClass.listCntA;
		this.listCntW = collectSaveClass.listCntW;
		this.listCntS = collectSaveClass.listCntS;
		this.listCntO = collectSaveClass.listCntO;
		this.listA = collectSaveClass.listA;
		this.listW = collectSaveClass.listW;
		this.listS = collectSaveClass.listS;
		this.listO = collectSaveClass.listO;
	}

	public void Load(int atab)
	{
		string filenname = constants.COLLECTABLES_SAVE + atab.ToString() + constants.SAVEGAME_EXT;
		collectSaveClass collectSaveClass = (collectSaveClass)SaveLoad.DecryptFile(filenname);
		this.listCntAll = collectSaveClass.listCntAll;
		this.listAll = collectSaveClass.listAll;
		// Right after loading, the data is written again under constants.HERO_SAVE_SLOT, so that
		// slot's file mirrors the last tab loaded.
		this.Save(constants.HERO_SAVE_SLOT);
	}

	public Collectable getCol(int aindex)
	{
		Collectable collectable = new Collectable();
		// aindex must be below getNumCol, because slots past the fill count hold null.
		collectData collectData = this.listAll[aindex];
		collectable.positionCollX = collectData.getPos(0);
		collectable.positionCollY = collectData.getPos(1);
		collectable.positionCollZ = collectData.getPos(2);
		collectable.rotationCollX = collectData.getRot(0);
		collectable.rotationCollY = collectData.getRot(1);
		collectable.rotationCollZ = collectData.getRot(2);
		collectable.nameColl = collectData.getName();
		collectable.typeColl = collectData.getType();
		return collectable;
	}

	public int getNumCol()
	{
		// Returns how many entries were added, which can be less than the length of listAll.
		return this.listCntAll;
	}
}
