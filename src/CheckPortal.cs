/*
 * Keeps the parent's MeshCollider in step with opened, and opens it when the hero's FightCollider
 * enters while no object named SkeletonGeneral1 exists.
 */
using UnityEngine;

public class CheckPortal : MonoBehaviour {
	
	public bool opened = false;

	void Start () {
		if (opened)
		{
			transform.parent.GetComponent<MeshCollider>().enabled =true;
		}
		else
		{
			transform.parent.GetComponent<MeshCollider>().enabled =false;
		}
	}
	
	void OnTriggerEnter(Collider other)
	{
		if(other.name =="FightCollider" && other.transform.root.tag == "Hero")
		if(!GameObject.Find("SkeletonGeneral1"))
		{
			opened = true;
			transform.parent.GetComponent<MeshCollider>().enabled =true;
		}
	}
	
}
