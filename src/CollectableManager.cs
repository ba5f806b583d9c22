/*
 * Moves pickups between the scene's CollectableHandler and a collectSaveClass file. Saving asks
 * the handler for its current pickups and copies them into a fresh save object. Loading finds the
 * LoadCollectables object, reads the file, then swaps the handler's list for the rebuilt one.
 * setupManager must run before either direction, since it supplies collHand.
 */
using System.Collections;
using UnityEngine;

public class collectableManager
{
    private collectSaveClass collectableSaveData;

    public GameObject lCol;

    public CollectableHandler collHand;

    public GameObject[] allcollectables;

    public void setupManager(GameObject loadColl)
    {
        this.lCol = loadColl;
        this.collHand = (CollectableHandler)this.lCol.GetComponent("CollectableHandler");
        this.collectableSaveData = new collectSaveClass();
    }

    public void getAllCollectables()
    {
        ArrayList colArray = new ArrayList();
        // The handler is asked to SaveCollectable before its array is read, so the copy reflects
        // that call.
        this.collHand.SaveCollectable();
        colArray = this.collHand.getColArray();
        int count = colArray.Count;
        // A new save object each time means no entries from an earlier save remain.
        this.collectableSaveData = new collectSaveClass();
        this.collectableSaveData.setupList(count);
        for (int i = 0; i < count; i++)
        {
            Collectable collectable = (Collectable)colArray[i];
            this.collectableSaveData.addElement(collectable.positionCollX, collectable.positionCollY, collectable.positionCollZ, collectable.rotationCollX, collectable.rotationCollY, collectable.rotationCollZ, collectable.typeColl, collectable.nameColl);
        }
    }

    public void setAllCollectables()
    {
        ArrayList colArray = new ArrayList();
        int numCol = this.collectableSaveData.getNumCol();
        for (int i = 0; i < numCol; i++)
        {
            colArray.Add(this.collectableSaveData.getCol(i));
        }
        // The handler's list is purged first, so loaded pickups replace the old ones instead of
        // being added to them.
        this.collHand.purgeArrayList();
        this.collHand.LoadCollectables(colArray);
    }

    public void savecollectables(int atab)
    {
        this.getAllCollectables();
        this.collectableSaveData.Save(atab);
    }

    public void loadcollectables(int atab)
    {
        GameObject loadColl = GameObject.Find("LoadCollectables");
        this.setupManager(loadColl);
        // Load also rewrites the hero save slot file with what it read.
        this.collectableSaveData.Load(atab);
        this.setAllCollectables();
    }
}
