/*
 * Holds a ring's power value; on level 3 it also puts its own name into HUD object-of-interest
 * slot 0 when it wakes.
 */
using UnityEngine;

public class Rings : MonoBehaviour
{
	public int power = 10;
	// Use this for initialization
	void Awake()
	{
		if (GameObject.FindGameObjectWithTag("GameCoordinator").GetComponent<gameManager>().levelNum == 3)
		{
			Camera.main.transform.GetComponent<Hud>().ReplaceObjectOfInteres(0, transform.name);
		}
	}


	public int GetPower()
	{
		return power;
	}

	public void SetPower(int Tpower)
	{
		power = Tpower;
	}
}
