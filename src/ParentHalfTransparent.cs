/*
 * Fades this renderer's material to half alpha when the first child trigger reports the camera,
 * and restores full alpha only once no child other than one named ViewEnemy still has it inside.
 * Children are cached in Start, and ChildHalfTransTrigger calls EnterTriggers and ExitTriggers.
 */
using UnityEngine;
 
public class ParentHalfTransparent : MonoBehaviour {
	 
	private bool noneInCollision = true;
	private Transform[] children;
	
	private void MakeVisible()
	{
		Color tempC = new Color();
		tempC = renderer.material.color;
		tempC.a=1f;
		renderer.material.color = tempC;
	}
	
	public void EnterTriggers(){
		//SAMO PRVI CE UCI, I UVEK CE TAKO BITI, SVE DOK NIJEDAN OD BILO DA IZADJE
		if(noneInCollision){
			noneInCollision = false;
			Color tempC = new Color();
			tempC = renderer.material.color;
			tempC.a=0.5f;
			renderer.material.color = tempC;
		}
	}
	
	public void ExitTriggers(){
		
		noneInCollision = true;
		foreach (Transform child in children) {
			// Each child except ViewEnemy must carry ChildHalfTransTrigger.
			if(child.name != "ViewEnemy" && child.GetComponent<ChildHalfTransTrigger>().inCollisionCamera){
				noneInCollision = false;
			}		
		}
		if(noneInCollision){
			MakeVisible();
		}
	}
	
	void Start () {
		int numberOfChildren = transform.GetChildCount();
		children = new Transform[numberOfChildren];
		for(int i = 0 ; i< numberOfChildren ; i++){
			children[i] = transform.GetChild(i).transform;
		}
	}
	
}
