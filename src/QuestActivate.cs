/*
 * Shows or hides a quest object by sub-quest numbers. A nonzero subQuestActivated keeps it hidden
 * until SubQuestActivated receives that number, and a nonzero subQuestDeActivated hides it once
 * that quest is finished in the Quests component on the main camera. Hiding turns off every child
 * Renderer and the GameObject, and objects still waiting for activation are passed to
 * gameManager.putQuestInList.
 */
using UnityEngine;

public class QuestActivate : MonoBehaviour {
	
    private gameManager gManager;
	public int subQuestActivated = 0;
	public int subQuestDeActivated = 0;
	bool eActive = true;
	
	void Awake() {
       gManager = GameObject.FindGameObjectWithTag("GameCoordinator").GetComponent<gameManager>();	
	}
	
	void Start () {
		// Zero means there is no activating sub-quest, so the object stays visible and is
		// registered with gameManager directly.
		if(subQuestActivated!=0){
			if(!Camera.main.GetComponent<Quests>().IsActivateQuest(subQuestActivated))eDeactivate();
		}
		else{
			gManager.putQuestInList(gameObject);
		}
		
		if(subQuestDeActivated!=0){
			if(Camera.main.GetComponent<Quests>().IsFinishedQuest(subQuestDeActivated))Deactivate();
		}
	}
	
	
    public void eActivate(){
		eActive = true;
		gameObject.SetActive(true);
		subQuestActivated=0;
		setVisible(true);
	}
	public void eDeactivate(){
		gManager.putQuestInList(gameObject);
		Deactivate();
    }
	
	public void Deactivate(){    // skripta koja uradi cleanup na objektu i sakrije ga
		eActive = false;
		setVisible(false);

		gameObject.SetActive(false);
	}
	public void setVisible(bool vis){
		Renderer[] rens = gameObject.GetComponentsInChildren<Renderer>();
		foreach(Renderer rn in rens) rn.enabled=vis;
	}

	public void SubQuestActivated(int asq){
		if(subQuestActivated==asq && !eActive){
			eActivate();
			
			Transform viewPoint = transform.FindChild("View");
			if(viewPoint!=null) viewPoint.GetComponent<DisableOutsideRadius>().DisableEnemy();
		}
	}
	public void SubQuestDeActivated(int asq){
		if(subQuestDeActivated==asq && eActive){
			Deactivate();
		}
	}
	public bool isActive(){
		return eActive;
	}
	public int getQAct(){
		return subQuestActivated;
	}
	
	public void setSubQAct(int anum){
		subQuestActivated=anum;
		// A positive number hides the object and registers it until that sub-quest is activated.
		if(anum>0)eDeactivate();
	}
	public void setSubQDeAct(int anum){
		subQuestDeActivated=anum;
		if(anum>0 && Camera.main.GetComponent<Quests>().IsFinishedQuest(anum))Deactivate();
	}
}
