/*
 * On the first entry of the Hero's FightCollider, hands the encounter to the camera's NpcDialog
 * and, if quest 3 is active but unfinished, plays the catapult animation and finds the ball under
 * joint3. Fire launches a copy of that ball and hides the original; 1.5 seconds later it spawns a
 * temporary camera and fires a copy named Djule, the name ExitGateLevel7 checks, from
 * djuleGatePos.
 */
using UnityEngine;

public class OrcShovelCatapult : MonoBehaviour {

	private NpcDialog dialog;
	private bool wasInCollision = false;
	private GameObject djule;
	private GameObject cameraCatapult;
	
	public Transform djuleGatePos;
	public Transform cameraCatapultPosition;
	
	public void Fire()
	{

		GameObject efLeft = (GameObject)Instantiate(djule,djule.transform.position,djule.transform.rotation);
		// With a 0.02 s fixed step, 3000 × 0.02 gives 60 units per second along the copy's
		// forward.
		efLeft.rigidbody.velocity = efLeft.transform.TransformDirection(Vector3.forward * 3000 * Time.fixedDeltaTime);		
		Destroy(efLeft,0.8f);
		djule.SetActive(false);
		Invoke("StartCatapultCamera",1.5f);
	}
	
	private void ChargeCatapult()
	{
		//catapulta puca
		animation.Play("Catapult");
		animation.wrapMode = WrapMode.ClampForever;	
		// Fire uses djule, so this must have run first.
		djule = transform.FindChild("joint3").GetChild(0).GetChild(0).GetChild(0).gameObject;
	}
	
	void OnTriggerEnter(Collider other){
		if(!wasInCollision){
			dialog = Camera.main.transform.GetComponent<NpcDialog>();
			if((other.name.Equals("FightCollider")) && (other.transform.root.tag == "Hero") && (dialog != null)){
				Quests quests = Camera.main.GetComponent<Quests>();
				if(quests.IsActivateQuest(3) && !quests.IsFinishedQuest(3)){
					ChargeCatapult();
				}
				// Later entries are ignored only if OnEnter returns true.
				wasInCollision = dialog.OnEnter(this.transform.root.gameObject,wasInCollision);
			}
		}
	}
	
	private void StartCatapultCamera()
	{
		GameObject camCatapult =(GameObject)Resources.Load("Extra/CameraCatapult");
		cameraCatapult = (GameObject)Instantiate(camCatapult, cameraCatapultPosition.position, cameraCatapultPosition.rotation);
		Destroy(cameraCatapult,4.0f);
		
		GameObject longEffect = (GameObject)Instantiate(djule,djuleGatePos.position,djuleGatePos.rotation);
		longEffect.name = "Djule";
		
		Destroy(longEffect,3.0f);
		longEffect.SetActive(true);
		longEffect.rigidbody.velocity = longEffect.transform.TransformDirection(Vector3.forward * 2000 * Time.fixedDeltaTime);	
	}
	
}
