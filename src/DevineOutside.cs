/*
 * Each frame, drives the body along local up with a slow spin.
 */
using UnityEngine;

public class DevineOutside : MonoBehaviour {

	// Update is called once per frame
	void Update () {
		transform.rigidbody.velocity = transform.TransformDirection(Vector3.up * 150*Time.fixedDeltaTime);
         transform.RotateAround(Vector3.up, 0.1f);
	}
}
