/*
 * Opens the chest when the hero enters: plays the root's OpenChest animation and, if sound effects
 * are on, the magic_open clip.
 */
using UnityEngine;

public class TreasureChestTrigger : MonoBehaviour {

	private CameraAudio cameraAudio;

	public TreasureChestTrigger(){

	}

	void Start()
	{
		cameraAudio = Camera.main.GetComponent<CameraAudio>();
	}

	void OnTriggerEnter(Collider other)
	{
		if(other.transform.root.tag == "Hero")
		{
			transform.root.animation.Play("OpenChest");
			if(cameraAudio.soundEffectsON)
			{
				// Looks in the camera's shared clip list first; on a miss it loads the clip from
				// Resources and adds it, so later chests reuse it.
				AudioClip myClip=cameraAudio.clips.Find(ac=>ac.name=="magic_open");
				if(myClip==null)
				{
					myClip=(AudioClip)Resources.Load(ItemPrefabPaths.MAGIC_OPEN);
					cameraAudio.clips.Add(myClip);
				}
				transform.root.audio.PlayOneShot(myClip);
				}
		}
	}

}
