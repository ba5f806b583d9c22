/*
 * Reports contact between this child collider and objects tagged "Teren" or "Wall" to the parent's
 * CameraTrigger, setting or clearing its childHitTeren and childHitWall flags. This happens only
 * on levels 1, 2, 5, 6 and 7; on any other level the flags are left as they are.
 */
using UnityEngine;

public class CameraTriggerOut : MonoBehaviour
{
    CameraTrigger camTrigger;
    int levelNum;
    void OnTriggerEnter(Collider other)
    {
        if (levelNum == 1 || levelNum == 2 || levelNum == 5 || levelNum == 6 || levelNum == 7)
        {
            if (other.transform.tag=="Teren")
            {
                camTrigger.childHitTeren = true;
            }
            if (other.transform.tag == "Wall")
            {
                camTrigger.childHitWall = true;
            }
        }
    }

    void OnTriggerExit(Collider other)
    {
        if (levelNum == 1 || levelNum == 2 || levelNum == 5 || levelNum == 6 || levelNum == 7)
        {
            if (other.transform.tag == "Teren")
            {
                camTrigger.childHitTeren = false;
            }
            if (other.transform.tag == "Wall")
            {
                camTrigger.childHitWall = false;
            }
        }
    }

    void Start()
    {
        // Before this runs, levelNum is 0, which matches no listed level, so early trigger events
        // do nothing and camTrigger is not touched.
        levelNum = GameObject.Find("GameCoordinator").GetComponent<gameManager>().levelNum;
        camTrigger = transform.parent.GetComponent<CameraTrigger>();
    }
}
