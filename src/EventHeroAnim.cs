/*
 * Plays a hit sound through the camera's shared audio settings, and switches on and off the trail
 * renderer found under the assigned right hand.
 */
using UnityEngine;

public class EventHeroAnim : MonoBehaviour {

	#region new code
	CameraAudio cameraAudio;
	#endregion

	public GameObject RightHand;
	TrailRenderer trailRenderer;

	void  Awake () {
		cameraAudio = Camera.main.GetComponent<CameraAudio>();
	}

	#region Sound effexts
	public void  PlaySwordHit ( AudioClip swordHit  ){
		// Nothing plays while sound effects are off; a null clip is replaced by one loaded from
		// resources and appended to the camera's clip list.
		if ( cameraAudio.soundEffectsON ) {
			if ( swordHit == null ) {
			    swordHit = (AudioClip)Resources.Load(ItemPrefabPaths.SHAMAN_MAGIC );
				cameraAudio.clips.Add( swordHit );
			}
			audio.clip = swordHit ;
			audio.Play();
		}
	}
	#endregion

    public void ActivateWeaponTrail() {
        // The trail is looked up lazily and cached, StartTrail forces a fresh lookup, and if
        // RightHand has no trail both toggles do nothing.
        if (trailRenderer == null)
            trailRenderer = RightHand.GetComponentInChildren<TrailRenderer>();
        if (trailRenderer != null)
            trailRenderer.enabled = true;
    }

    public void DeActivateWeaponTrail() {
        if (trailRenderer == null)
            trailRenderer = RightHand.GetComponentInChildren<TrailRenderer>();
        if (trailRenderer != null)
            trailRenderer.enabled = false;
    }


    public void StartTrail() {
        trailRenderer = RightHand.GetComponentInChildren<TrailRenderer>();
    }

}
