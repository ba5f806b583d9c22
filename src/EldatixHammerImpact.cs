/*
 * Destroys its own GameObject 0.8 seconds after it starts.
 */
using UnityEngine;

public class EldatixHammerImpact : MonoBehaviour
{

   
	void Start () {
		Destroy(gameObject, 0.8f);
	}
	
	
}
