/*
 * A component with private hero, target and emitter references and empty Start and Update bodies.
 */
using UnityEngine;

public class DragonPoison : MonoBehaviour
{
	
	private GameObject hero;

	private GameObject target;

	private Transform emitter;

	// Use this for initialization
	private void Start()
	{
	}

	// Update is called once per frame
	private void Update()
	{
	}
}
