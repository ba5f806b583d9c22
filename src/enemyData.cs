/*
 * Serializable snapshot of one enemy: position, yaw, type, name and the two subquest numbers.
 * eHidden is derived from those numbers in setEnemyData.
 */
using System;

[Serializable]
public class enemyData
{
    /// <summary>
    /// Holds three values, x, y and z, as written by setEnemyData.
    /// </summary>
    public float[] enemyPosition;

    /// <summary>
    /// The enemy orientation.
    /// </summary>
    public float enemyOrientation;

    /// <summary>
    /// The type of the enemy.
    /// </summary>
    public int enemyType;

    /// <summary>
    /// The name of the enemy.
    /// </summary>
    public string enemyName;

    /// <summary>
    /// The e hidden.
    /// </summary>
    public bool eHidden;

    /// <summary>
    /// Stored from sQAct; together with questCompleted it decides eHidden.
    /// </summary>
    public int questActivated;

    /// <summary>
    /// Is non 0 when it is related to a subquest and it deactivates the enemy
    /// </summary>
    public int questCompleted;

    /// <summary>
    /// Initializes a new instance of the <see cref="enemyData"/> class.
    /// </summary>
    public enemyData()
    {
    }

    /// <summary>
    /// Initializes a new instance of the <see cref="enemyData"/> class.
    /// </summary>
    /// <param name='ex'>
    /// Position x
    /// </param>
    /// <param name='ey'>
    /// Position y
    /// </param>
    /// <param name='ez'>
    /// Position z
    /// </param>
    /// <param name='ery'>
    /// Orientation y
    /// </param>
    /// <param name='etype'>
    /// Type of the enemy.
    /// </param>
    /// <param name='ename'>
    /// Name of the enemy.
    /// </param>
    public enemyData(float ex, float ey, float ez, float ery, int etype, string ename, int sQAct, int sQCom)
    {
        // The parameterless constructor leaves every field at its default, while this one fills
        // all of them through setEnemyData.
        this.setEnemyData(ex, ey, ez, ery, etype, ename, sQAct, sQCom);
    }

    /// <summary>
    /// Sets the enemy data.
    /// </summary>
    /// <param name='ex'>
    /// Position x
    /// </param>
    /// <param name='ey'>
    /// Position y
    /// </param>
    /// <param name='ez'>
    /// Position z
    /// </param>
    /// <param name='ery'>
    /// Orientation y
    /// </param>
    /// <param name='etype'>
    /// Type of the enemy.
    /// </param>
    /// <param name='ename'>
    /// Name of the enemy.
    /// </param>
    public void setEnemyData(float ex, float ey, float ez, float ery, int etype, string ename, int sQAct, int sQCom)
    {
        // A new array is created on each call, so records never share position storage.
        this.enemyPosition = new float[3];
        this.enemyPosition[0] = ex;
        this.enemyPosition[1] = ey;
        this.enemyPosition[2] = ez;
        this.enemyOrientation = ery;
        this.enemyType = etype;
        this.enemyName = ename;
        this.questActivated = sQAct;
        this.questCompleted = sQCom;
        // The enemy is hidden whenever the two quest numbers sum above zero. (3,0) or (0,5) hides
        // it and (0,0) does not, while a mix like (2,-2) sums to 0 and stays visible.
        if (sQAct + sQCom > 0)
        {
            this.eHidden = true;
        }
        else
        {
            this.eHidden = false;
        }
    }
}
