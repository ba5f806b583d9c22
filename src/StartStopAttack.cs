/*
 * Plays this object's legacy animation when an object tagged Enemy enters its trigger and stops it
 * when one leaves, so any Enemy leaving stops it, even if another is still inside.
 */
using UnityEngine;

public class StartStopAttack : MonoBehaviour 
{	
	public StartStopAttack ()
	{
	} // Constructor

	void Start () 
	{
	
	} // Start

	void Update () 
	{
	
	} // Update

	void OnTriggerEnter (Collider other)
	{
		if  (other.gameObject.CompareTag ("Enemy"))
		{
			animation.Play();
		}
	} // OnTriggerEnter

	void OnTriggerExit (Collider other)
	{
		if  (other.gameObject.CompareTag ("Enemy"))
		{
			animation.Stop();
		}
	} // OnTriggerExit
} // Class StartStopAttack
