/*
 * Sets inCollisionCamera while a collider whose root is tagged MainCamera is inside this trigger,
 * and calls the parent's ParentHalfTransparent on each such entry and exit.
 */
using UnityEngine;

public class ChildHalfTransTrigger : MonoBehaviour {

	public bool inCollisionCamera;

	void OnTriggerEnter(Collider other) {
		if(other.transform.root.tag == "MainCamera"){
			inCollisionCamera = true;		
			transform.parent.GetComponent<ParentHalfTransparent> ().EnterTriggers ();
		}
	}
		void OnTriggerExit(Collider other) {
		if(other.transform.root.tag == "MainCamera"){
			inCollisionCamera = false;		
			transform.parent.GetComponent<ParentHalfTransparent> ().ExitTriggers ();
		}
	}
}
