/*
 * Shows a full-screen splash texture with a "Start Game" button that loads scene index 0.
 */
using UnityEngine;

public class BrisiPreskociPlugIn : MonoBehaviour {

	public Texture2D Splash;

	void OnGUI() {
		GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), Splash);
		if (GUI.Button(new Rect(Screen.width/2 - 100, Screen.height/2 - 100 , 200, 50),"Start Game"))
		{
			Application.LoadLevel(0);
		}
	}
}
