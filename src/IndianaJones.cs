/*
 * Releases the body to gravity for 10 seconds, then freezes it, removes this component and clears
 * its tag.
 */
using UnityEngine;

public class IndianaJones : MonoBehaviour {

	public void CallRollingStone(){
		rigidbody.isKinematic = false;
		rigidbody.useGravity = true;
		Invoke("StopRollingStone",10.0f);
	}
	public void StopRollingStone(){
		rigidbody.isKinematic = true;
		DestroyObject(this);
		transform.tag = "Untagged";	
	}
}
