using UnityEngine;

/// <summary>
/// Used for storing x and y possition for Fog
/// </summary>
public class FogPos{
	public int x;
	public int y;
	
	public FogPos(int tX, int tY)
	{
		x = tX;
		y = tY;
	}
}
