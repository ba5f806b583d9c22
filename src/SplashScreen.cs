/*
 * Fades a per-level splash image in, asks gameManager to load the level once the image is fully
 * shown, draws a stepped loading bar while loading, then fades out and disables itself.
 * StartSplash or StartLoadGameSplash chooses the image for levels 1 to 10, using paid variants
 * when constants.PAID is set, and starts the sequence. Update moves alpha according to status, and
 * OnGUI changes state at the alpha limits. StartAsync loads a scene asynchronously, feeds its
 * progress to ChangeLoadingBar, and sets the fade-out state two seconds after loading ends.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class SplashScreen : MonoBehaviour {
	private bool started = false;

	public int guiDepth = -20;
	public enum LogoPositioning {Centered, Stretched};
	public LogoPositioning logoPositioning = LogoPositioning.Centered;
	string splashPath;
	
	/// <summary>
	/// While this is -1, OnGUI requests no level when the fade-in ends.
	/// </summary>
	public int level = -1;
	public float fadeSpeed = 0.7f;
	public float waitTime = 0.5f;
	
	public GUIStyle Level;
	public Texture2D splashLogo;
	private Rect splashLogoPos = new Rect();
	
	public bool waitForInput = false;
	private bool loadGame = false;
	
	private bool isLoading = false;
	
	public Texture2D loadingBar100;
	public Texture2D loadingBar95;
	public Texture2D loadingBar90;
	public Texture2D loadingBar85;
	public Texture2D loadingBar80;
	public Texture2D loadingBar75;
 	
 	public Texture2D loadingBar70;
 	public Texture2D loadingBar65;
 	public Texture2D loadingBar60;
 	public Texture2D loadingBar55;
  	
  	public Texture2D loadingBar50;
  	public Texture2D loadingBar45;
  	public Texture2D loadingBar40;
  	public Texture2D loadingBar35;
    
    public Texture2D loadingBar30;
  	public Texture2D loadingBar25;
  	public Texture2D loadingBar20;
    public Texture2D loadingBar15;

    public Texture2D loadingBar10;
    public Texture2D loadingBar5;
    public Texture2D loadingBar0;
	
	public Texture2D loadingBar;
	/// <summary>
	/// Update does not clamp this value; OnGUI clamps it for drawing and treats values above 1 or
	/// below 0 as the ends of the fade-in and fade-out.
	/// </summary>
	float alpha = 0;
	
	float widthStart;
	float heightStart;
	float widthLength;
	float heighLength;

	private enum FadeStatus {Paused, FadeIn, FadeWaiting, FadeOut};
	private FadeStatus status = FadeStatus.FadeIn;
	
	/// <summary>
	/// The bar is centred horizontally because its width W/1.32 equals twice W/2.64. For example, a
	/// 1024-pixel screen gives x ≈ 124 and width ≈ 776; the bar's top sits H/4.8 above the bottom
	/// and it is H/21.8 tall.
	/// </summary>
	void Awake()
	{
		widthStart = Screen.width/2 - Screen.width/2.64f;
		heightStart = Screen.height - Screen.height/4.8f;
		widthLength = Screen.width/1.32f;
		heighLength = Screen.height/21.8f;
	}
	
	void Start()
	{
		status = FadeStatus.FadeIn;
		
		// Scale factors against a 1024×512 reference; font size follows width only.
		float wMod = (float)Screen.width/1024;
		float hMod = (float)Screen.height/512;
		
		Level.fontSize = (int)(Level.fontSize * wMod);
		
		// Centred mode fits the 2:1 logo with the smaller factor: at 1280×800, wMod is 1.25 and
		// hMod is 1.5625, so the logo is 1280×640 at y 80.
		if(logoPositioning == LogoPositioning.Centered)
		{
			if(wMod < hMod)
			{
				splashLogoPos.x = Screen.width * 0.5f - 1024 * wMod * 0.5f;
				splashLogoPos.y = Screen.height * 0.5f - 512 * wMod * 0.5f;
				splashLogoPos.width = 1024 * wMod;
				splashLogoPos.height = 512 * wMod;
			}
			else
			{
				splashLogoPos.x = Screen.width * 0.5f - 1024 * hMod * 0.5f;
				splashLogoPos.y = Screen.height * 0.5f - 512 * hMod * 0.5f;
				splashLogoPos.width = 1024 * hMod;
				splashLogoPos.height = 512 * hMod;
			}
		}
		else
		{
			splashLogoPos.x = 0;
			splashLogoPos.y = 0;
			splashLogoPos.width = Screen.width;
			splashLogoPos.height = Screen.height;
		}
	}
	
	/// <summary>
	/// Needs a GoogleMobileAdsDemoScript in the scene, or the HideSmallBanner call throws.
	/// </summary>
	public void StartSplash(int loadLevel)
	{
		// Google Mobile Ads
		GoogleMobileAdsDemoScript googleAdScript = FindObjectOfType(typeof(GoogleMobileAdsDemoScript)) as GoogleMobileAdsDemoScript;
		googleAdScript.HideSmallBanner();
		
		loadGame = false;
		SetSplashLogo(loadLevel);
	}
	
	/// <summary>
	/// Leaves the ads alone and makes OnGUI call loadLevel instead of goToLevel.
	/// </summary>
	public void StartLoadGameSplash(int loadLevel)
	{
		loadGame = true;
		SetSplashLogo(loadLevel);
	}
	
	private void SetSplashLogo(int loadLevel)
	{
		// Levels outside 1 to 10 keep the previous splashPath.
		switch(loadLevel)
		{
			case 1:
				if(constants.PAID){
					splashPath = ItemPrefabPaths.SPLASH1_PAID;
				}else{
					splashPath = ItemPrefabPaths.SPLASH1;
				}
			break;
			
			case 2:
				if(constants.PAID){
					splashPath = ItemPrefabPaths.SPLASH2_PAID;
				}else{
					splashPath = ItemPrefabPaths.SPLASH2;
				}
			break;
			
			case 3:
				if(constants.PAID){
					splashPath = ItemPrefabPaths.SPLASH3_PAID;
				}else{
					splashPath = ItemPrefabPaths.SPLASH3;
				}
			break;
			
			case 4:
				if(constants.PAID){
					splashPath = ItemPrefabPaths.SPLASH4_PAID;
				}else{
					splashPath = ItemPrefabPaths.SPLASH4;
				}
			break;
			
			case 5:
				if(constants.PAID){
					splashPath = ItemPrefabPaths.SPLASH5_PAID;
				}else{
					splashPath = ItemPrefabPaths.SPLASH5;
				}
			break;
			
			case 6:
				if(constants.PAID){
					splashPath = ItemPrefabPaths.SPLASH6_PAID;
				}else{
					splashPath = ItemPrefabPaths.SPLASH6;
				}
			break;
			
			case 7:
				if(constants.PAID){
					splashPath = ItemPrefabPaths.SPLASH7_PAID;
				}else{
					splashPath = ItemPrefabPaths.SPLASH7;
				}
			break;
			
			case 8:
				if(constants.PAID){
					splashPath = ItemPrefabPaths.SPLASH8_PAID;
				}else{
					splashPath = ItemPrefabPaths.SPLASH8;
				}
			break;
			
			case 9:
				if(constants.PAID){
					splashPath = ItemPrefabPaths.SPLASH9_PAID;
				}else{
					splashPath = ItemPrefabPaths.SPLASH9;
				}
			break;
			
			case 10:
				if(constants.PAID){
					splashPath = ItemPrefabPaths.SPLASH10_PAID;
				}else{
					splashPath = ItemPrefabPaths.SPLASH10;
				}
			break;
		}
		
		splashLogo = (Texture2D)Resources.Load(splashPath,typeof(Texture2D));
		
		level = loadLevel;
		
		alpha = 0;
		
		started = true;
	}
	
    /// <summary>
    /// Progress from 0 to 1 is scaled to a percentage and read after each yield, so the bar changes
    /// once per frame. After loading, unused assets are released and the splash holds for 2 seconds
    /// before fading out.
    /// </summary>
    public IEnumerator StartAsync(int level)
    {
        AsyncOperation async = Application.LoadLevelAsync(level);
        while (!async.isDone)
        {
            yield return null;
			ChangeLoadingBar(async.progress*100);
        }

        Resources.UnloadUnusedAssets();

        yield return new WaitForSeconds(2);
        status = FadeStatus.FadeOut;
    }
	
	void Update()
	{
		if(started)
		{
			switch (status)
			{
				case FadeStatus.FadeIn:
					alpha = alpha + fadeSpeed * Time.deltaTime;			
				break;
			
				case FadeStatus.FadeWaiting:
					Camera.main.depth = -20;
				break;
			
				case FadeStatus.FadeOut:
					alpha = alpha + -fadeSpeed * Time.deltaTime;
				break;
			}	
		}
	}
	
	void OnGUI()
	{
		if(started)
		{
			if(splashLogo != null)
			{
				GUI.color = new Color(GUI.color.r, GUI.color.g, GUI.color.b, Mathf.Clamp01(alpha));	
            	GUI.DrawTexture(splashLogoPos, splashLogo);
				
				// The level is requested on only one frame, because alpha is pinned to 1 and no
				// longer exceeds it.
				if(alpha > 1)
				{
					status = FadeStatus.FadeWaiting;
					alpha = 1;
					if((Application.levelCount >= 1)&&(level != -1))
					{
						isLoading = true;
						if(loadGame){
							GameObject.FindGameObjectWithTag("GameCoordinator").GetComponent<gameManager>().loadLevel(level);
						}else{
							GameObject.FindGameObjectWithTag("GameCoordinator").GetComponent<gameManager>().goToLevel(level);
						}
					}
				}
			
				// The end of the fade-out resets the fields for reuse, status included, and
				// disables the component, which stops Update and OnGUI.
				if(alpha < 0)
				{
					isLoading = false;
					alpha = 0;
					started = false;
					loadingBar = loadingBar0;
					status = FadeStatus.FadeIn;
					this.enabled = false;
				}
			}
			
			if(isLoading)
			{
				GUI.DrawTexture(new Rect(widthStart, heightStart, widthLength, heighLength), loadingBar);
			}
        }
	}
	
	/// <summary>
	/// Truncates to an int and picks the texture of its 5-point band (n-5, n]: 72.9 becomes 72 and
	/// gives loadingBar75, 96 or more gives loadingBar100, and 0 or less gives loadingBar0.
	/// </summary>
	public void ChangeLoadingBar(float barPerCentFloat)
	{
		int barPerCent = (int)barPerCentFloat;
		
		if(barPerCent > 95)
		{
			loadingBar = loadingBar100;
		}
		else if(barPerCent <= 95 && barPerCent > 90)
		{
			loadingBar = loadingBar95;
		}
		else if(barPerCent <= 90 && barPerCent > 85)
		{
			loadingBar = loadingBar90;
		}
		else if(barPerCent <= 85 && barPerCent > 80)
		{
			loadingBar = loadingBar85;
		}
		else if(barPerCent <= 80 && barPerCent > 75)
		{
			loadingBar = loadingBar80;
		}
		else if(barPerCent <= 75 && barPerCent > 70)
		{
			loadingBar = loadingBar75;
		}
		else if(barPerCent <= 70 && barPerCent > 65)
		{
			loadingBar = loadingBar70;
		}
		else if(barPerCent <= 65 && barPerCent > 60)
		{
			loadingBar = loadingBar65;
		}
		else if(barPerCent <= 60 && barPerCent > 55)
		{
			loadingBar = loadingBar60;
		}
		else if(barPerCent <= 55 && barPerCent > 50)
		{
			loadingBar = loadingBar55;
		}
		else if(barPerCent <= 50 && barPerCent > 45)
		{
			loadingBar = loadingBar50;
		}
		else if(barPerCent <= 45 && barPerCent > 40)
		{
			loadingBar = loadingBar45;
		}
		else if(barPerCent <= 40 && barPerCent > 35)
		{
			loadingBar = loadingBar40;
		}
		else if(barPerCent <= 35 && barPerCent > 30)
		{
			loadingBar = loadingBar35;
		}
		else if(barPerCent <= 30 && barPerCent > 25)
		{
			loadingBar = loadingBar30;
		}
		else if(barPerCent <= 25 && barPerCent > 20)
		{
			loadingBar = loadingBar25;
		}
		else if(barPerCent <= 20 && barPerCent > 15)
		{
			loadingBar = loadingBar20;
		}
		else if(barPerCent <= 15 && barPerCent > 10)
		{
			loadingBar = loadingBar15;
		}
		else if(barPerCent <= 10 && barPerCent > 5)
		{
			loadingBar = loadingBar10;
		}
		else if(barPerCent <= 5 && barPerCent > 0)
		{
			loadingBar = loadingBar5;
		}
		else if(barPerCent <= 0)
		{
			loadingBar = loadingBar0;
		}
	}
}
