/*
 * Opens the gate, holding the animation's last frame and disabling its box collider, when an
 * object named Djule hits it, or on the first Update if quest 3 is already finished.
 */
using UnityEngine;

public class ExitGateLevel7 : MonoBehaviour {
	
	private bool bio;
	void OnCollisionEnter(Collision other){
		if(other.transform.name == "Djule"){
				Destroy(other.gameObject);
				animation.Play("Take 001");
				animation.wrapMode = WrapMode.ClampForever;
				((BoxCollider) transform.GetComponent(typeof(BoxCollider))).enabled = false;
		}
	}

	void Update () {
		if(!bio){
			bio = true;
			if(Camera.main.GetComponent<Quests>().IsFinishedQuest(3)){
				animation.Play("Take 001");
				animation.wrapMode = WrapMode.ClampForever;
				((BoxCollider) transform.GetComponent(typeof(BoxCollider))).enabled = false;
				Destroy(this);
			}
		}
		 
	}
}
