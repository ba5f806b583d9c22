/*
 * Saves a PNG every frame while recording, which key 1 turns on and key 0 turns off. Start fixes
 * the capture frame rate and picks an unused folder by appending 1, 2 and so on to the name.
 */
using UnityEngine;
using System.IO;

public class ScreenShot : MonoBehaviour {

    public bool rokajSnimaj;
    public string folder = "ScreenshotFolder";
    public int frameRate = 25;

    private string realFolder = string.Empty;
	
	void Start () 
    {
        Time.captureFramerate = frameRate;
        realFolder = folder;

        int counter = 1;

        while (Directory.Exists(realFolder))
        {
            realFolder = folder + counter;
            counter++;
        }

        Directory.CreateDirectory(realFolder);
	}
	
	void Update () 
    {
        if (Input.GetKeyUp("1"))
        {
            rokajSnimaj = true;
        }

        if (Input.GetKeyUp("0"))
        {
            rokajSnimaj = false;
        }

        if (rokajSnimaj)
        {
            // Frame 37 gives "0037 shot.png".
            string name = string.Format("{0}/{1:D04} shot.png", realFolder, Time.frameCount);
            Application.CaptureScreenshot(name);
        }
	}
}
