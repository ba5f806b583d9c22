using UnityEngine;

public class DoorOpenning2 : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	void OnTriggerEnter(Collider other) {
		if(other.gameObject.CompareTag("Hero")){
			animation.Play("OpeningDoor2");			
		}		
	}
}
