/*
 * Damages the hero when this trigger touches anything in the hero's hierarchy, but only once
 * SetDamagePoints has armed it. If sound effects are on, it plays an "ArrowHit" clip first. The
 * arrow's root is removed shortly after a hit, or after two seconds otherwise.
 */
using UnityEngine;

/// <summary>
/// Arrow is mechanic that damage character . Inherite from Enemy attacker who should init damage points and hit propertie.
/// </summary>
public class Arrow : MonoBehaviour
{
				int damageToHero;
				bool hited ; 
				CameraAudio cameraAudio;
				void Awake(){
					cameraAudio = Camera.main.GetComponent<CameraAudio> ();
				}
				 
	void OnTriggerEnter(Collider heroColl){

		//only act if arrow hits hero and is set to hit
		if (heroColl.transform.root.tag == "Hero" && hited){
						float destroyDelay = 0.01f;
						//do play hit sound only if sound is ON
						if(cameraAudio.soundEffectsON){
							// The clip is found by name in CameraAudio's list, and on first use it
							// is loaded from Resources and cached there, so later arrows reuse it.
							AudioClip ac = cameraAudio.clips.Find (delegate(AudioClip aClip) {return aClip.name == "ArrowHit";} );
							
							if(ac == null ){
								ac = (AudioClip) Resources.Load(ItemPrefabPaths.ARROW_HIT);
								cameraAudio.clips.Add(ac);
							}
							if(ac != null ){
								destroyDelay = ac.length;
							}
							
							audio.clip = ac;
							audio.Play ();	     
						} 
						// decrise characters health - damage
						heroColl.transform.root.GetComponent<UnitStatHero>().DamageFromAttacker(damageToHero);
						hited = false;
						//destroy arrow after time character is damaged so that sound is played
						Destroy(gameObject.transform.root.gameObject, destroyDelay );
				}		
		        

	}//end OnTriggerEnter

	/// <summary>
	/// With hitOrNot false, the arrow passes through the hero without sound or damage.
	/// </summary>
	public void SetDamagePoints(int damage , bool hitOrNot){
		damageToHero = damage; 
		hited = hitOrNot;
	}//end SetDamagePoints

	void Start (){
		//often arrow is unnoticed from inside shooting animation mechanic - so we need to destroy it after time depending on speed and distance
		//now only 2f should picked up arror for sure
		Destroy(gameObject.transform.root.gameObject, 2f );
	}//end start
}
