using UnityEngine;

/// <summary>
/// Hero control script. Holds the speed of the hero and can remove the hero.
/// </summary>

public class heroControlScript : MonoBehaviour
{
	public Vector3 speed;
	
	public void Kill()
	{
		Destroy(gameObject);
	}
	
	public void Move(Vector3 mvec)
	{
		speed = mvec;
	}
}
