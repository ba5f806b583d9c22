/*
 * On trigger exit while the root is named VojnickaZelja, opens MetalGate, plays smrt on OgrQuest,
 * then moves and renames the root so later exits skip this.
 */
using UnityEngine;

public class PotrebnaVojska : MonoBehaviour {
	void OnTriggerExit(){
		if(transform.root.name == "VojnickaZelja")
		{
			GameObject metalnaVrata = GameObject.Find("MetalGate");
			if(metalnaVrata !=null)
			{
				metalnaVrata.animation.Play("OldGate-Open");
			}
			GameObject ogr = GameObject.Find("OgrQuest");
			if(ogr != null)
			{
				ogr.animation.Play("smrt");
			}
			transform.root.position = new Vector3(126f,19.16475f,-11f);
			transform.root.eulerAngles = new Vector3(0,35,0);
			transform.root.name = "VojnickaZeljaNasao";
		}
	}
}
