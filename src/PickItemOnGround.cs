/*
 * An item on the ground whose look and effect depend on the level. On level 7 it swaps its mesh
 * and material, and on level 6 it removes itself if quest 4 is already done. On contact with the
 * hero it advances a quest chosen by level and destroys itself.
 */
using UnityEngine;

public class PickItemOnGround : MonoBehaviour {
	Quests quest;
	
	int lvlNum;
	
	public Material materialKrosnja;
	public Mesh meshKrosnja;
	
	// Use this for initialization
	void Start () {
		lvlNum = GameObject.Find("GameCoordinator").GetComponent<gameManager>().levelNum;
		
		quest = Camera.main.transform.GetComponent<Quests>();
		if(lvlNum == 7){
			transform.GetComponent<MeshFilter>().mesh = meshKrosnja;
			transform.GetComponent<MeshRenderer>().material = materialKrosnja;
		}
		if(lvlNum == 6 && quest.IsFinishedQuest(4)){
			Destroy(gameObject);
		}
	}
	
	public void OnTriggerEnter(Collider other){
		if(other.tag == "Hero"){
			// Finished QUEST acording settings lvl
			switch(lvlNum){
			case 5:
				quest.FinishedQuest(5);
				Camera.main.transform.GetComponent<NpcDialog>().TalkWithHero(2);
				Destroy(gameObject);
				break;
			case 6:
				// On level 6 the map is shown and quest 4 is activated; BonusHandler hides the map
				// again if that quest is unfinished.
				Camera.main.transform.GetComponent<Hud>().UnhideMap();
				Camera.main.transform.GetComponent<NpcDialog>().TalkWithHero(0);
				quest.ActivateQuest(4);
				Destroy(gameObject);
				break;
			case 7:
				quest.FinishedQuest(2);
				Destroy(gameObject);
				break;
			case 10:
				quest.FinishedQuest(1);
				Destroy(gameObject);
				break;
			}
		}
	}
}
