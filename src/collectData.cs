/*
 * Serializable record of one pickup: three position values, three rotation values, a name and a
 * type. It is filled through setCollectData and read back through index or string getters when
 * collectSaveClass rebuilds Collectable objects.
 */
using System;

[Serializable]
public class collectData
{
    /// <summary>
    /// The collect position.
    /// </summary>
    public float[] collectPosition;

    /// <summary>
    /// The rotation of the collectable.
    /// </summary>
    public float[] rotationColl;

    /// <summary>
    /// The name of the collectable.
    /// </summary>
    public string nameColl;

    /// <summary>
    /// The type of the collectable.
    /// </summary>
    public string typeColl;

    public collectData()
    {
    }

    /// <summary>
    /// Type comes before name here, the reverse of the field order, so callers must pass them in
    /// this order.
    /// </summary>
    public collectData(float ex, float ey, float ez, float erx, float ery, float erz, string typeC, string nameC)
    {
        this.setCollectData(ex, ey, ez, erx, ery, erz, typeC, nameC);
    }

    /// <summary>
    /// Allocates new arrays on every call, so a record never shares them with an earlier one.
    /// </summary>
    public void setCollectData(float ex, float ey, float ez, float erx, float ery, float erz, string typeC, string nameC)
    {
        this.collectPosition = new float[3];
        this.rotationColl = new float[3];
        this.collectPosition[0] = ex;
        this.collectPosition[1] = ey;
        this.collectPosition[2] = ez;
        this.rotationColl[0] = erx;
        this.rotationColl[1] = ery;
        this.rotationColl[2] = erz;
        this.nameColl = nameC;
        this.typeColl = typeC;
    }

    /// <summary>
    /// Gets the position.
    /// </summary>
    /// <returns>
    /// The position.
    /// </returns>
    /// <param name='acor'>
    /// The axis index (0 = x, 1 = y, 2 = z).
    /// </param>
    public float getPos(int acor)
    {
        // Any index outside 0–2 throws IndexOutOfRangeException; getRot uses the same indexing.
        return this.collectPosition[acor];
    }

    public float getRot(int arot)
    {
        return this.rotationColl[arot];
    }

    public string getName()
    {
        return this.nameColl;
    }

    public string getType()
    {
        return this.typeColl;
    }
}
