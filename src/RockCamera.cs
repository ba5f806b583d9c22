/*
 * Destroys its own object when StopAnim is called.
 */
using UnityEngine;

public class RockCamera : MonoBehaviour
{
	public void StopAnim()
	{
		Destroy(gameObject);
	}
}
