/*
 * Spins a collectable each frame about its forward axis, or about its up axis after Bow, and
 * attaches a glow prefab loaded from Resources as a child. Once the object's root is tagged Hero,
 * the component removes itself. EffectUp sets a target 5 units above the current position, and
 * FixedUpdate eases toward it.
 */
using UnityEngine;

public class CollectableEffect : MonoBehaviour {

	GameObject collGlow = null;
	GameObject glowObj = null;
	
	Vector3 rotateAround;
	bool bow = false;

	float speed = 1.0f; // move speed
    Vector3 waypoint = new Vector3();//target to move
	bool myBool;
	bool onHero;

	void Awake(){
	
		if(!bow){
			rotateAround = transform.forward; 
		} else {
			rotateAround = transform.up; 
		}
		
		collGlow = (GameObject)Resources.Load("Efekti/CollectableGlow");
		AddGlow();
	}
	
	public void Bow(){
		bow = true;
		rotateAround = transform.up; 
	}
	
	public void AddGlow(){
		glowObj = GameObject.Instantiate(collGlow, transform.position, Quaternion.identity) as GameObject;
		glowObj.transform.parent = transform;
	}
	
	void Update(){
		if(transform.root.tag != "Hero"){
			onHero = false;
			transform.RotateAroundLocal(rotateAround,0.05f);
		}
		else{
			onHero = true;
			Destroy(transform.GetComponent<CollectableEffect>());
		}
	}
	
	public void EffectUp()
	{
		if(!onHero){
			waypoint = new Vector3(transform.position.x,transform.position.y + 5,transform.position.z);
			myBool = true;
		}
	}
	
	void FixedUpdate(){
		if(!onHero && myBool){			
			// Lerp by speed times deltaTime covers a fraction of the remaining distance each step,
			// so the object slows near the target.
			transform.position = Vector3.Lerp(transform.position, waypoint, speed * Time.deltaTime);
		}
	}
}
