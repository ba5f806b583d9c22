/*
 * Runs a skeleton NPC's effects. It plays its sound from a clip list cached on CameraAudio, spawns
 * a short fading effect before destroying itself, and removes itself at once if quest 2 is already
 * finished.
 */
using UnityEngine;

public class SkeletonGeneralNPCEfect : MonoBehaviour {
	
	private CameraAudio cameraAudio=null;
	private bool finQuest=true;
	
	public GameObject fadingEffect;
	 
	void Awake(){        
        cameraAudio=(CameraAudio)(Camera.main.transform.GetComponent("CameraAudio"));
    }
	
	public void PlaySound() {
        if(cameraAudio.soundEffectsON) {
            AudioClip ac=cameraAudio.clips.Find(clip=>clip.name=="Skelletons");
            if(ac==null){
                ac=(AudioClip)Resources.Load(ItemPrefabPaths.SKELETOR_NPC);
                cameraAudio.clips.Add(ac as AudioClip);
            }
            audio.PlayOneShot(ac as AudioClip);
        }
    }
	
	public void ActivateEffect(){
		GameObject testGameObj = (GameObject)Instantiate(fadingEffect, transform.position, Quaternion.identity);
		Destroy(testGameObj,0.5f);
		Destroy(gameObject,0.6f);
	}
	
	void Update() {
		// finQuest limits the quest check to the first frame; if quest 2 is unfinished then, it is
		// never checked again.
		if(finQuest){
			Quests quests = ((Quests)(Camera.main.transform.GetComponent("Quests")));		
			if(quests.IsFinishedQuest(2))Destroy(gameObject);
			else finQuest = false;
		}
	}
}
