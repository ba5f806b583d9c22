/*
 * Plays the gate's opening animation the first time a Hero-tagged collider enters; Open sets or
 * clears that once-only flag.
 */
using UnityEngine;

public class OpenGate8 : MonoBehaviour 
{
	public GameObject gate;
	private bool open = false;
	
	void OnTriggerEnter(Collider other)
	{
		if(other.tag=="Hero" && gate != null && !open)
		{
			gate.animation.Play("OpenGateLevel8");
			open=true;
		}
	}
	
	public void Open(bool openDoor)
	{
		open = openDoor;
	}

}
