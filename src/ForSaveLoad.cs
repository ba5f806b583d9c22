using UnityEngine;

public class ForSaveLoad : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		Quests q = Camera.main.GetComponent<Quests>();
		if((q.IsActivateQuest(5) && !q.IsFinishedQuest(5)) || q.IsActivateQuest(6)){
			animation.Play("kamenjePalo");
		}
		Destroy(this);
	}
}
