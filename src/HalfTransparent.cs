/*
 * Sets this renderer's material alpha to 0.5 while a collider whose root is tagged MainCamera is
 * inside the trigger, and back to 1 when it leaves.
 */
using UnityEngine;

public class HalfTransparent : MonoBehaviour {

	void OnTriggerEnter(Collider other) {
		if(other.transform.root.tag == "MainCamera"){
			Color tempC = new Color();
			tempC = renderer.material.color;
			tempC.a=0.5f;
			renderer.material.color = tempC;
		}
	}

	void OnTriggerExit(Collider other) {
		if(other.transform.root.tag == "MainCamera"){
			Color tempC = new Color();
			tempC = renderer.material.color;
			tempC.a=1f;
			renderer.material.color = tempC;
		}
	}
}
