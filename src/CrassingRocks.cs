using UnityEngine;

public class CrassingRocks : MonoBehaviour {

	
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	
	void OnTriggerEnter(Collider other){
		if(other.gameObject.CompareTag("YarsWrath")){
			animation.Play("faza2");
		}
	}
}
