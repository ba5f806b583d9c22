/*
 * Sets the hero's ForCamera height to 0.23 on entering the tunnel and to 2.50 on leaving, whatever
 * the height was before.
 */
using UnityEngine;

public class TunelTrigger : MonoBehaviour 
{
	public TunelTrigger ()
	{
	
	} // Constructor

	void OnTriggerEnter (Collider other)
	{
		if(other.transform.root.tag == "Hero")
		{
			other.transform.root.GetComponent<ForCamera>().SetHeight(0.23f);
		}
	} // OnTriggerEnter

	void OnTriggerExit (Collider other)
	{
		if(other.transform.root.tag == "Hero")
		{
			other.transform.root.GetComponent<ForCamera>().SetHeight(2.50f);
		}
	} // OnTriggerExit
} // Class TunelTrigger
