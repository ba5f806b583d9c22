/*
 * Draws an enemy health bar on a quad by pointing its mesh UVs at one of eleven horizontal strips
 * in a 256-pixel texture. Start reads maximum vitality from the parent UnitStat. checkHitP
 * compares current vitality with the last value seen and, when it has changed, maps the percentage
 * to a strip index and rewrites the UVs. ActivateHealthBar starts a coroutine that repeats this
 * every half second and turns the bar toward the main camera.
 */
using System.Collections;
using UnityEngine;

public class healthBar : MonoBehaviour
{
    private Camera cam;

    private Mesh mesh;

    /// <summary>
    /// Strip number from 1 to 11, where 11 is full health and 1 is zero or less.
    /// </summary>
    private int index = 11;

    private int texRes = 256;

    private float offset = 2f;

    private float heightOfOne = 11f;

    private float widthOfOne = 249f;

    private float x2;

    private Vector2 texPos1 = default(Vector2);

    private Vector2 texPos2 = default(Vector2);

    private Vector2 texPos3 = default(Vector2);

    private Vector2 texPos4 = default(Vector2);

    private Vector2[] uv = new Vector2[4];

    private float per;

    private UnitStat hBarStat;

    public float maxVitP;

    public float curVitP;

    public float hPerc;

    private UnitStat tmpUS;

    private Transform camTrans;

    // Use this for initialization
    private void Start()
    {
        this.tmpUS = base.transform.parent.GetComponent<UnitStat>();
        if (this.tmpUS != null)
        {
            this.maxVitP = this.tmpUS.GetVitalityPoints();
            this.curVitP = this.maxVitP;
        }
        // Right texture edge in UV space: (2 + 249) / 256 ≈ 0.98, with the left edge at 2 / 256.
        this.x2 = (this.offset + this.widthOfOne) / (float)this.texRes;
        this.mesh = base.gameObject.GetComponent<MeshFilter>().mesh;
        this.checkHitP();
    }

    public void ActivateHealthBar()
    {
        if (this.tmpUS == null)
        {
            // Lets the bar be activated before Unity has called Start, so tmpUS, maxVitP and the
            // mesh are in place.
            this.Start();
        }
        base.StartCoroutine(this.HealthUpdate());
        this.SetVisible(true);
    }

    public void ResetHealth()
    {
        this.index = 11;
        this.x2 = (this.offset + this.widthOfOne) / (float)this.texRes;
        this.mesh = base.gameObject.GetComponent<MeshFilter>().mesh;
        this.checkHitP();
    }

    private Vector2[] SetUV()
    {
        // The strip index counts down from the top of the texture, each strip 11 pixels tall with
        // a 2-pixel gap. Index 11 spans v from (256 − 143) / 256 to (256 − 132) / 256, that is
        // 113/256 to 124/256.
        this.texPos1.Set(this.offset / (float)this.texRes, ((float)this.texRes - (float)this.index * (this.heightOfOne + this.offset)) / (float)this.texRes);
        this.texPos2.Set(this.x2, ((float)this.texRes - (float)this.index * (this.heightOfOne + this.offset)) / (float)this.texRes);
        this.texPos3.Set(this.offset / (float)this.texRes, ((float)this.texRes - ((float)((float)this.index * this.offset) + (float)(this.index - 1) * this.heightOfOne)) / (float)this.texRes);
        this.texPos4.Set(this.x2, ((float)this.texRes - ((float)((float)this.index * this.offset) + (float)(this.index - 1) * this.heightOfOne)) / (float)this.texRes);
        this.uv[0] = this.texPos1;
        this.uv[1] = this.texPos2;
        this.uv[2] = this.texPos3;
        this.uv[3] = this.texPos4;
        return this.uv;
    }

    public void SetVisible(bool vis)
    {
        base.renderer.enabled = vis;
    }

    private IEnumerator HealthUpdate()
    {
        // Skips one frame before the first refresh.
        yield return null;
        while (true)
        {
            this.checkHitP();
            if (Camera.main != null)
            {
                base.transform.LookAt(Camera.main.transform.position);
            }
            yield return new WaitForSeconds(0.5f);
        }
    }

    public void checkHitP()
    {
        this.curVitP = this.tmpUS.GetVitalityPoints();
        // per holds the last vitality seen and starts at 0, so the UVs change only when vitality
        // moves. A unit whose vitality is already 0 on the first check keeps the mesh's own UVs.
        if (this.per != this.curVitP)
        {
            if (this.curVitP <= 0f)
            {
                this.SetVisible(false);
            }
            this.per = this.curVitP;
            this.hPerc = this.curVitP / this.maxVitP * 100f;
            // Each 10-percent band picks a strip. For example, 45 of 100 vitality gives hPerc 45,
            // which fails the >50 test and stops at >40, giving index 6.
            if (this.hPerc > 90f)
            {
                this.index = 11;
            }
            else if (this.hPerc > 80f)
            {
                this.index = 10;
            }
            else if (this.hPerc > 70f)
            {
                this.index = 9;
            }
            else if (this.hPerc > 60f)
            {
                this.index = 8;
            }
            else if (this.hPerc > 50f)
            {
                this.index = 7;
            }
            else if (this.hPerc > 40f)
            {
                this.index = 6;
            }
            else if (this.hPerc > 30f)
            {
                this.index = 5;
            }
            else if (this.hPerc > 20f)
            {
                this.index = 4;
            }
            else if (this.hPerc > 10f)
            {
                this.index = 3;
            }
            else if (this.hPerc > 0f)
            {
                this.index = 2;
            }
            else
            {
                this.index = 1;
            }
            this.mesh.uv = this.SetUV();
        }
    }
}
