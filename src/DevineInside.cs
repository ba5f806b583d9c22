/*
 * Each frame, pushes the body along its local up axis and spins it around world up.
 */
using UnityEngine;

public class DevineInside : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		transform.rigidbody.velocity = transform.TransformDirection(Vector3.up * 150 * Time.fixedDeltaTime);
        transform.RotateAround(Vector3.up, -3.1f);
	}
}
