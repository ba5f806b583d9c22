/*
 * Handles the shaman's staff spell once it is launched. SetDamagePoints stores the damage and the
 * hit flag at launch. On a trigger contact whose root is tagged Hero, a flagged hit plays a sound,
 * damages the hero and destroys the spell immediately.
 */
using UnityEngine;

public class ShamanStaff : MonoBehaviour {
	private CameraAudio cameraAudio;
	private int damageToHero;
	private bool hited;
	
	void Awake(){
		cameraAudio = (CameraAudio)Camera.main.GetComponent("CameraAudio");
	}
	
	void OnTriggerEnter(Collider heroColl){
		if(heroColl.transform.root.tag == "Hero"){
			if(hited){
				if (cameraAudio.soundEffectsON == true){
					AudioClip clipPlay = cameraAudio.clips.Find(
					delegate (AudioClip ac) { return (ac.name == "FlamethrowerBurst"); }
					);
				    if (clipPlay == null)
				    {
				      clipPlay = (AudioClip)Resources.Load(ItemPrefabPaths.SHAMAN_STAFF);
				      cameraAudio.clips.Add(clipPlay);
				    }
				   
					// The clip plays from a temporary source, so it keeps sounding after the
					// Destroy below.
					AudioSource.PlayClipAtPoint(clipPlay, transform.position);
				}
				GameObject.FindGameObjectWithTag("Hero").GetComponent<UnitStatHero>().DamageFromAttacker(damageToHero);
				Destroy(this.gameObject.transform.gameObject);
			}else{
				Destroy(this.gameObject.transform.gameObject, 0.3f);
			}
		}else{
			// Contacts with anything other than the hero remove the spell after 4.3 seconds. An
			// unflagged hero contact removes it after 0.3 seconds.
			Destroy(this.gameObject.transform.gameObject, 4.3f);
		}
	}
	public void SetDamagePoints(int damage, bool hitOrNot){
		damageToHero = damage;
		hited = hitOrNot;
	}//END OF SET
}
