/*
 * The first time a collider whose root is tagged Hero enters, plays the parent's OpenDoor
 * animation and, if sound effects are on, the magic_open clip.
 */
using UnityEngine;

public class OpenDoorScript : MonoBehaviour {

	private bool HeroOpened;
	private CameraAudio cameraAudio;
	
	// Use this for initialization
	void Start () {
		cameraAudio = Camera.main.GetComponent<CameraAudio>();
	}
	
	void OnTriggerEnter(Collider other){
		if (!HeroOpened && other.transform.root.tag == "Hero")
	    {
	         HeroOpened = true;
	        transform.parent.animation.Play("OpenDoor");
					if(cameraAudio.soundEffectsON)
					{					 
						// Reuses a clip by name from the camera's shared list, loading and caching
						// it only when absent.
						AudioClip clip = cameraAudio.clips.Find(ac =>ac.name=="magic_open"); // postoji				
						if(clip == null){ // tada kreiraj novi i dodaj u listu 
							clip = (AudioClip)Resources.Load(ItemPrefabPaths.MAGIC_OPEN);
							cameraAudio.clips.Add(clip);
						}
						transform.root.audio.PlayOneShot(clip);		
					}    
		}
	}
}
