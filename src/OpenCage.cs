using UnityEngine;

public class OpenCage : MonoBehaviour {

	bool played;
	GameObject door;

	// Use this for initialization
	void Start () {
		door = GameObject.FindGameObjectWithTag("cageDoor");
	}
	
	// Update is called once per frame
	void Update () {
		
	}

	void OnTriggerEnter(Collider other) {
		if(other.gameObject.CompareTag("Hero")){
			animation.Play("OpeningDoor");			
		}
	}

}
