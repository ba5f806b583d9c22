/*
 * Keeps this object halfway between the root object and the object tagged "Hero", and stretches
 * its local Y scale with the distance between them, so the trigger spans that gap. Entering or
 * leaving an object tagged "Teren" or "Wall" is passed on to the hero's ForCamera as a collision
 * flag set to true or false. Awake also turns the root's "Magla" child on for level 1 and off for
 * every other level.
 */
using UnityEngine;

public class CameraTrigger : MonoBehaviour
{
    GameObject hero;
    ForCamera forCam;
    int levelNum;
    float distance;
    /// <summary>
    /// Set and cleared by CameraTriggerOut on a child object; nothing in this class reads them.
    /// </summary>
    public bool childHitTeren;
    public bool childHitWall;
    public bool hitTeren;
    public bool hitWall;
    LayerMask mask = 9;

    void Awake()
    {
        // The level number comes from the gameManager on the object named "GameCoordinator", read
        // once here.
        levelNum = GameObject.Find("GameCoordinator").GetComponent<gameManager>().levelNum;
        if (levelNum == 1)
        {
           ((GameObject)transform.root.transform.FindChild ("Magla").gameObject).SetActive (true);
        }
        else
        {
        	((GameObject)transform.root.transform.FindChild ("Magla").gameObject).SetActive (false);
		}
    }

    /// <summary>
    /// forCam is assigned in Start, so this relies on Start having run before the first trigger
    /// event.
    /// </summary>
    void OnTriggerEnter(Collider other)
    {
        if (other.transform.tag == "Teren")
        {
            forCam.SetCollisionWithGround(true);
        }
        if (other.transform.tag == "Wall")
        {
            forCam.SetCollisionWithWall(true);
        }
    }

    void OnTriggerExit(Collider other)
    {
        if (other.transform.tag == "Teren")
        {
            forCam.SetCollisionWithGround(false);
        }
        if (other.transform.tag == "Wall")
        {
            forCam.SetCollisionWithWall(false);
        }
    }

    void Start()
    {
        hero = GameObject.FindGameObjectWithTag("Hero");
        forCam = hero.GetComponent<ForCamera>();
        distance = Vector3.Distance(this.transform.root.position, hero.transform.position);
        // Each axis is root − (root − hero) / 2, which is the midpoint: root (0,0,0) and hero
        // (4,2,0) give (2,1,0).
        transform.position = new Vector3(this.transform.root.position.x - (this.transform.root.position.x - hero.transform.position.x) / 2, this.transform.root.position.y - (this.transform.root.position.y - hero.transform.position.y) / 2, this.transform.root.position.z - (this.transform.root.position.z - hero.transform.position.z) / 2);
        // The Y scale is (2 × distance − 0.02) × 70, so a distance of 5 gives 698.6; X and Z keep
        // their current values.
        transform.localScale = new Vector3(this.transform.localScale.x, (distance * 2 - 0.02f) * 70, this.transform.localScale.z);
    }

    /// <summary>
    /// Repeats the Start placement with the current positions; hero must already be set by Start.
    /// </summary>
    public void ZoomActive()
    {
        distance = Vector3.Distance(this.transform.root.position, hero.transform.position);
        transform.position = new Vector3(this.transform.root.position.x - (this.transform.root.position.x - hero.transform.position.x) / 2, this.transform.root.position.y - (this.transform.root.position.y - hero.transform.position.y) / 2, this.transform.root.position.z - (this.transform.root.position.z - hero.transform.position.z) / 2);
        transform.localScale = new Vector3(this.transform.localScale.x, (distance * 2 - 0.02f) * 70, this.transform.localScale.z);
    }
}
