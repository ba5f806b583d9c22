/*
 * Spawns a marker object just above the hero and spins it, then after 1.5 seconds shows an
 * interstitial ad in unpaid builds, resets skills, flags a new game and loads the hero save slot
 * through LoadGameDead.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class HeroDead : MonoBehaviour {
	public GameObject youAreDead;
	private GameObject objRot;
	private GoogleMobileAdsDemoScript gmad;
	public void Activate () {
		Vector3 interPos = new Vector3(transform.position.x, transform.position.y+0.2f, transform.position.z);
		objRot = (GameObject)Instantiate(youAreDead, interPos, Quaternion.identity);
		// The spin loop has no exit condition, so it keeps running until this behaviour or its
		// object is stopped or destroyed.
		StartCoroutine(UpdateRot());
		Invoke("SetNewGame",1.5f);
	}
	void SetNewGame () {
		if(!constants.PAID){
			gmad = FindObjectOfType<GoogleMobileAdsDemoScript>();
			gmad.ShowInterstitial();
			// Asks for the next interstitial right after showing one, so an ad is loading before
			// the following death.
			gmad.RequestInterstitial();
		}
		// Clears any other pending Invoke calls on this behaviour before the scene changes.
		CancelInvoke();
		gameManager gMan = GameObject.FindGameObjectWithTag("GameCoordinator").GetComponent<gameManager>();
		// Resources.Load returns the camera prefab asset itself, so the skill reset is applied to
		// that prefab rather than to a camera instance in the scene.
		GameObject hCam = (GameObject) Resources.Load("Prefabs/Main Camera");
		hCam.GetComponent<Skills>().ResetAllSkills();
		GameObject.Find("gSaveObj").GetComponent<gameRecord>().NewGame = true;
		gMan.setNotProgressingLevel();
		gMan.LoadGameDead(constants.HERO_SAVE_SLOT);
	}
	IEnumerator UpdateRot(){
		while(true){
			objRot.transform.Rotate(Vector3.up * Time.deltaTime * 300);
			yield return new WaitForSeconds(0.1f);
		}
	}
}
