using UnityEngine;

public class BarrelWithHealth : MonoBehaviour {
	private int numChild;
	
	private int levelNum;
	private Quests ques;

	void Awake()
	{
		levelNum = GameObject.Find("GameCoordinator").GetComponent<gameManager>().levelNum;
	}
	// Use this for initialization
	void Start () {
		switch(levelNum){
		case 7: //SPECIAL QUEST , Rescue the Innkeeper from the tortures of the barrel mortar bodies
			ques = Camera.main.transform.GetComponent<Quests>();
			if(ques.IsFinishedQuest(2)) // je li gotov SpecialQuest 2
			{
				GameObject ograda = GameObject.Find ("Ograda1");
				if(ograda != null)
				{
					ograda.SetActive(false);
				}
				this.gameObject.SetActive(false);
			}else{
				numChild = this.transform.GetChildCount();
				int pick = Random.Range(0,numChild);
				this.transform.GetChild(pick).GetComponent<colliderDestroy>().thisBarrelHasFire = true;
			}
		break;
		}
	}
}
