/*
 * Tracks which cells of a per-level boolean grid the hero has uncovered. Start sizes the grid from
 * the level number and allocates it, unless SetMapMatrix already supplied one. It then calls
 * ChangeRadius, which resets the radius from constants.FOG_WAR_LEVEL and starts the PixelCheck
 * loop. Every 0.8 seconds that loop maps the hero's world position onto the grid, marks cells
 * inside the circle as revealed and queues each newly revealed cell in delta. GetDelta drains that
 * queue, and GetRevealPercentage counts the revealed cells.
 */
using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;

public class FogOfWar : MonoBehaviour
{
    // variables 
    private int radius = 18;
    /// <summary>
    /// Grid cell under the hero: [0] runs along withMap, [1] along heightMap; each PixelCheck pass
    /// rewrites it.
    /// </summary>
    private int[] center = new int[2];
    private int hardnes = 1;
    private int defHardnes = 1;
    /// <summary>
    /// Set only by SetMapMatrix; when true, Start keeps the supplied matrix instead of allocating
    /// an empty one.
    /// </summary>
    private bool populated = false;
    private int revealPercentage = 0;
    //for upgrading experience points
    private int experience = 0;
    private int scorePoints = 0;
    private int fgwPercent;
    //get delta map
    private List<FogPos> delta;
    
    private Texture2D texture;
    // positon of hero marker on minimap
    private float x1, y1; // x1. y1 = 0..1
    // matrix constant conections
    private int mapRez = 512; // hard code for map texture small//maps
    /// <summary>
    /// Reference points whose x and z positions span the grid; the hero's position is mapped
    /// linearly between them.
    /// </summary>
    private Transform marker1, marker2;

    // save deafault values 
    private int defRadius;

    // synchronize (master side)
    private bool[,] mapMatrix;
    private int levelNum;

    private int withMap;
    private int heightMap;

    //dual mode
    GameObject hero;

    void Start()
    {
        //levels number
        delta = new List<FogPos>();
        marker1 = GameObject.Find("Marker1").transform;
        marker2 = GameObject.Find("Marker2").transform;
        levelNum = GameObject.FindGameObjectWithTag("GameCoordinator").GetComponent<gameManager>().levelNum;

        // Levels 2 and 5 use a 640x320 grid with a 1024 texture; every other level uses 360x360
        // with 512.
        switch (levelNum)
        {
            case 2:
            case 5:
                withMap = 640;
                heightMap = 320;
                mapRez = 1024;
                break;

            //cases with 360x360 matrix
            default:
                withMap = 360;
                heightMap = 360;
                mapRez = 512;
                break;
        }
        // select not 0 matrix
        if (!populated)
        {
            //dual mode
            hero = HelpFunctions.ReturnHeroFromGSave(); 
            mapMatrix = new bool[withMap, heightMap];
        }

        texture = new Texture2D(mapRez, mapRez);
        // StartCoroutine runs PixelCheck up to its first yield at once, so hero, the markers and
        // mapMatrix must already be assigned here.
        ChangeRadius();
    }

    //get map matrix 
    public bool[,] GetMapMatrix()
    {
        return mapMatrix;
    }

    public void SetMapMatrix(bool[,] tmpMatrix, int newRadius)
    {
        
        //check to prevent null matrix
        if (tmpMatrix != null)
        {
            defRadius = newRadius;
            //dual mode
            hero = HelpFunctions.ReturnHeroFromGSave();
            // Same mapping as ChangeRadius: 1 gives 35 cells, 2 gives 45, anything else 18.
            switch (newRadius)
            {
                case 1:
                    radius = 35;
                    break;

                case 2:
                    radius = 45;
                    break;

                default:
                    radius = 18;
                    break;
            }
            // Arrays are references, so later PixelCheck passes write straight into the caller's
            // array.
            this.mapMatrix = tmpMatrix;
            populated = true;
        }
    }

    //get size of matrix by request
    public int[] GetMatrixSize()
    {
        // Returns a fresh array, so callers cannot change withMap or heightMap through it.
        int[] matrix = new int[2];
        matrix[0] = withMap;
        matrix[1] = heightMap;
        return matrix;
    }

    public int GetRevealPercentage()
    {

        // Recounts the whole grid on each call; a 360x360 grid means 129,600 cells.
        RevealPercentage();
        return revealPercentage;
    }

    //получение размера тумана 

    public int GetRadius()
    {
        // Returns the global fog level setting, not the radius in cells.
        return constants.FOG_WAR_LEVEL;
   
    }

    public void ChangeRadius()
    {
        switch (constants.FOG_WAR_LEVEL)
        {
            case 1:
                radius = 35;
                break;
            case 2:
                radius = 45;
                break;
            default:
                radius = 18;
                break;
        }

        // Stops any running PixelCheck so only one loop updates the grid after a radius change.
        StopAllCoroutines();
        StartCoroutine("PixelCheck");
    }



   // Recalculate reveal percentage
    private void RevealPercentage()
    {
        int[] mtr = GetMatrixSize();
        float sizeMtr = mtr[0] * mtr[1];
        float revealed = 0;
        for (int i = 0; i < mtr[0]; i++)
            for (int j = 0; j < mtr[1]; j++)
                if (mapMatrix[i, j]) { revealed++; }
        // Example: 32,400 revealed of 129,600 gives 0.25 * 100 = 25.
        revealPercentage = Convert.ToInt32((revealed / sizeMtr) * 100);
    }

    public List<FogPos> GetDelta()
    {
        // Copy, then clear, so each queued cell is returned once; a second call before the next
        // pass returns an empty list.
        List<FogPos> tmp = new List<FogPos>();
        foreach (var del in delta)
        {
            tmp.Add(del);
        }
        delta.Clear();          // clearance after delta collect
        return tmp;
    }


    //update score points
    void Score()
    {
        //calculate experience
        switch (levelNum)
        {
            case 1:
            case 5:
            case 6:
            case 7:
            case 8:
                fgwPercent = ExperienceConstants.LEVEL_S_FGWPOINTS;
                break;
            case 2:
            case 9:
                fgwPercent = ExperienceConstants.LEVEL_M_FGWPOINTS;
                break;
            default:
                fgwPercent = ExperienceConstants.LEVEL_H_FGWPOINTS;
                break;
        }

        experience = hero.transform.GetComponent<UnitStatHero>().experiencePoints;
        // Example with fgwPercent 100 and experience 500: (30 + 350) / 100 = 3.8, which rounds to
        // 4.
        scorePoints = Convert.ToInt32(((fgwPercent * 0.3f) + (experience * 0.7f)) / 100f);
    }


    private IEnumerator PixelCheck()
    {
        while (true)
        {
            //map marker position convert to percentage
            x1 = (hero.transform.position.x - marker1.position.x) /
          (marker2.position.x - marker1.position.x);
            // x1 and y1 fall in 0..1 only while the hero is between the markers; outside that, the
            // bounds check below skips every off-grid cell.
            y1 = (hero.transform.position.z - marker1.position.z) /
          (marker2.position.z - marker1.position.z);

            // convert to pixel values
            center[0] = Mathf.RoundToInt(x1 * withMap);
            center[1] = Mathf.RoundToInt(y1 * heightMap);

            // calculate area
            for (int i = center[0] - radius; i < center[0] + radius; i++)
                for (int j = center[1] - radius; j < center[1] + radius; j++)
                    // Check matrix constant
                    if (i >= 0 && i < withMap && j >= 0 && j < heightMap)
                    {
                        // Distance from the centre cell; r < radius keeps cells strictly inside
                        // the circle, so with radius 18 the offset (10, 15), r ≈ 18.03, is
                        // skipped.
                        float r = Mathf.Sqrt(
                            Mathf.Pow(i - center[0], 2) +
                            Mathf.Pow(j - center[1], 2));
                        // check on circle
                        if (r < radius)
                        {
                            // Only cells that were still hidden get queued, so each cell enters
                            // delta at most once for a given matrix.
                            if (!mapMatrix[i, j])
                            {
                                mapMatrix[i, j] = true;
                                delta.Add(new FogPos(i, j));
                            }

                        }
                    }
            //update texture
            texture.Apply();
            // Pauses 0.8 seconds between passes, which sets how often delta can grow.
            yield return new WaitForSeconds(0.8f);
        }
    }
}
