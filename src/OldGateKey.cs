/*
 * When an object whose root is tagged Hero enters, gives it the old gate key, destroys this key's
 * root object and shows a localized notification for 3 seconds.
 */
using UnityEngine;

public class OldGateKey : MonoBehaviour {

	private Hud hud;
	
	void Awake()
	{
		hud = Camera.main.transform.GetComponent<Hud>();
	}
	
	void OnTriggerEnter(Collider other)  
	{ 
		if(other.transform.root.tag == "Hero") {
			
			other.transform.root.GetComponent<HeroKeys>().SetOldGateKey(true);
			Destroy(this.transform.root.gameObject);
			hud.Notification(LanguageManager.Instance.GetTextValue("WOLF_SKULL"),3.0f);
		}
	}
}
