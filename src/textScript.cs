/*
 * Floating combat text. Each instance shows "Miss" or a damage amount, turns to face the camera,
 * rises and fades out. setHit chooses between the white miss style and a colored damage number.
 */
using System;
using UnityEngine;

public class textScript : MonoBehaviour
{
    private GameObject cam;

    private TextMesh tOb;

    private Material tMat;

    private float tDuration = 1.2f;

    private float tOpac = 1f;

    private float eleSpeed = 1.5f;

    private float minDamage;

    private float maxDamage = 40f;

    private Vector3 curPos;

    private void Awake()
    {
        // The whole object is destroyed after 2 seconds regardless of the animation, which itself
        // ends after 1.2 seconds.
        UnityEngine.Object.Destroy(base.gameObject, 2f);
        this.cam = Camera.main.gameObject;
        this.tOb = base.gameObject.GetComponent<TextMesh>();
        this.tOb.text = "Miss";
        MeshRenderer component = base.gameObject.GetComponent<MeshRenderer>();
        this.tMat = component.material;
        this.tMat.color = Color.white;
        this.curPos = base.transform.position;
    }

    public void setTextHP(int sTxt)
    {
        // Color.Lerp clamps t to 0–1, so damage from 0 to 40 shades from green to red and anything
        // above stays red. For example, 10 damage gives t = 0.25.
        float t = ((float)sTxt - this.minDamage) / this.maxDamage;
        this.tOb.text = sTxt.ToString() + " HP";
        this.tMat.color = Color.Lerp(Color.green, Color.red, t);
    }

    public void setMiss()
    {
        this.tMat.color = Color.white;
    }

    public void setHit(int amount)
    {
        if (amount == 0)
        {
            this.setMiss();
        }
        else
        {
            this.setTextHP(amount);
        }
    }

    // Update is called once per frame
    private void Update()
    {
        base.gameObject.transform.LookAt(this.cam.transform.position);
        Vector3 eulerAngles = base.gameObject.transform.eulerAngles;
        // LookAt points the forward axis at the camera; the half turn keeps the text readable
        // rather than mirrored.
        eulerAngles.y = 180f + eulerAngles.y;
        base.gameObject.transform.eulerAngles = eulerAngles;
        if (this.tDuration < 0f)
        {
            this.tDuration = 0f;
            // Removes only this component, not the GameObject. The lines below still run this
            // frame and leave the text fully transparent.
            UnityEngine.Object.Destroy(this);
            this.tOpac = 0f;
            this.tMat.color = new Color(this.tMat.color.r, this.tMat.color.g, this.tMat.color.b, this.tOpac);
        }
        else
        {
            this.tDuration -= Time.deltaTime;
            this.curPos.y += this.eleSpeed * Time.deltaTime;
            base.transform.position = this.curPos;
            if ((double)this.tDuration < 0.4)
            {
                // Opacity drops from 1 to just under 0.8 here, then falls to 0 over the last 0.4
                // seconds.
                this.tOpac = this.tDuration * 2f;
            }
            this.tMat.color = new Color(this.tMat.color.r, this.tMat.color.g, this.tMat.color.b, this.tOpac);
        }
    }
}
