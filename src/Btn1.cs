/*
 * Draws a 70-pixel button at (360, 15); pressing it only prints a message.
 */
using UnityEngine;

public class Btn1 : MonoBehaviour
{
    public GUIStyle stil;
	
	void OnGUI()
	{
	  if (GUI.Button(new Rect(360, 15, 70, 70), string.Empty, stil))
	  {
       print("pokrenuo si billing");
	  }		
	}
}
