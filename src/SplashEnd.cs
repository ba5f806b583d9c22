/*
 * Once StartEndSplash is called, covers the screen with a button in the gsEnd style; clicking it
 * sets the player name "Player" and loads scene 0.
 */
using UnityEngine;

public class SplashEnd : MonoBehaviour {
	
	private bool startEnd = false;
	
	public GUIStyle gsEnd;
	
	private Hud hud;
	
	void Start()
	{
		hud = transform.GetComponent<Hud>();
	}

	public void StartEndSplash()
	{
		startEnd = true;	
	}
	
	void OnGUI()
	{
		if(startEnd)
		{
			GUI.depth = -10;
			// End game splash
			if(GUI.Button(new Rect(0,0, Screen.width, Screen.height), string.Empty, gsEnd))
			{
				GameObject.Find("gSaveObj").GetComponent<gameRecord>().SetPlayerName("Player");
				Application.LoadLevel(0);
			}
		}
	}
}
