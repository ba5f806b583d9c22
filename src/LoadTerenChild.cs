using UnityEngine;

public class LoadTerenChild : MonoBehaviour 
{
	//skripta koja lici na LoadTeren3, samo prenosi ulazak heroja na LoadTeren3 u roditelju
	void OnTriggerEnter(Collider other)
	{
		if(((Transform)other.transform.root).tag=="Hero")
		{
			((Transform)this.transform.parent).GetComponent<LoadTeren3>().DoYourThing();
		}
	}
}
