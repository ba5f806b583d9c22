using UnityEngine;

public class DestroyMagPrisoner : MonoBehaviour {
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
        Quests q = Camera.main.GetComponent<Quests>();
        GameObject prisonerMag = GameObject.FindGameObjectWithTag("prisoner");

        if (q.IsFinishedQuest(4))
        {
            Destroy(this.gameObject);
        }
	}
}
