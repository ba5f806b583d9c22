/*
 * Shows a symbol-lock panel while a hero who has killed the required enemies stands in the
 * trigger: the HUD is hidden and OnGUI draws a table scaled to screen width, with nine symbol
 * buttons and three slots. Clicking a symbol selects its name and texture, and clicking a slot
 * copies that selection into it. When the three slot names joined in order equal the stored
 * password, the panel closes, the HUD returns and the cave animation plays and holds its last
 * frame.
 */
using UnityEngine;

public class OpenSezameScript : MonoBehaviour {

	public int guiDepth = 0;	
	public GameObject sezamCave;	
	
	private bool inCollisionWithHero = false;
	string passwordOneWord;
	string newPasswordOneWord;
	string tempString;
	int screenWidth;
	int screenHeight;
	string[] password = new string[3];
	string[] newPassword = new string[3];		
	private float x1;
	private float y1;
	
	public Texture2D gtEmpty;
    	  private Texture2D tempTex;
    	  private Texture2D gtSlot1;
    	  private Texture2D gtSlot2;
    	  private Texture2D gtSlot3;
   
	public Texture2D gtSunce;
    	  public Texture2D gtMesec;
    	  public Texture2D gtMunja;
    	  public Texture2D gtVatra;
    	  public Texture2D gtOblak;
    	  public Texture2D gtVoda;
    	  public Texture2D gtVetar;
    	  public Texture2D gtKamen;
   	 public Texture2D gtZemlja;

	private float texW = 1024f;
    	private float texH = 512f;
	private float texWRatio = 0f;
    	  private float xWidth;
    	  private float yHeight;
   	 public Texture2D texTable;
    
    	public GUIStyle gsEmptyStyle;
    
	void Start ()
	{
		password[0] = "Sunce";
		password[1] = "Vatra";
		password[2] = "Voda";
		// The check compares joined names, so slot order matters.
		passwordOneWord = password[0] + password[1] + password[2];
        	// Until a symbol is clicked, a slot click copies the empty texture and a null name.
        	tempTex = gtEmpty;
        	// Screen size is read once here, so the layout does not follow later resolution
        	// changes.
        	screenWidth = Screen.width;
        	screenHeight = Screen.height;	
	}
	
	 void OnTriggerEnter(Collider other) { 
		// Entering before GetKilledEnemies is true does nothing; the hero must leave and enter
		// again.
		if(other.transform.root.tag == "Hero" && other.transform.root.GetComponent<HeroKeys>().GetKilledEnemies()){
			Camera.main.transform.GetComponent<Hud>().HideHud();
			inCollisionWithHero = true;
		}
	}
	
	void OnTriggerExit(Collider other) { 
		if(other.transform.root.tag == "Hero"){
			Camera.main.transform.GetComponent<Hud>().UnHideHud();
			inCollisionWithHero = false;
		}
	}
 
	 void OnGUI () 
	{
		GUI.depth = guiDepth;
	
		if(inCollisionWithHero)
		{
			
			// Fits the 1024x512 table to screen width and centres it vertically; at 1920x1080 the
			// ratio is 1.875, the table is 1920x960 and its top is at y = 60.
			texWRatio = ((float)screenWidth/texW);
			xWidth = (texWRatio*texW);
		            	yHeight = (texWRatio*texH);
		            	x1 = 0;
		            	y1 = (float)(screenHeight-yHeight)/2;
			
	           	GUI.DrawTexture(new Rect(x1, y1, xWidth, yHeight),texTable);
	           	
	           	// Each 64x64 button is centred, hence the -32, on a fixed fraction of screen width
	           	// (equal to table width here) and of table height; e.g. 1920 / 3.7509158 ≈ 512.
	           	if(GUI.Button(new Rect(x1+(float)screenWidth/3.7509158f-32,y1+(float)yHeight/3.5555556f-32, 64, 64), gtSunce,gsEmptyStyle)) 
			{
			    tempString = "Sunce";
			    tempTex = gtSunce;
			}
			if(GUI.Button(new Rect(x1+(float)screenWidth/1.3653333f-32,y1+(float)yHeight/3.5555556f-32, 64, 64), gtMesec,gsEmptyStyle)) 
			{
			    tempString = "Mesec";
			    tempTex = gtMesec;
			}
			if(GUI.Button(new Rect(x1+(float)screenWidth/2.9595375f-32,y1+(float)yHeight/2.3272727f-32, 64, 64), gtMunja,gsEmptyStyle)) 
			{
			    tempString = "Munja";
			    tempTex = gtMunja;
			}
			if(GUI.Button(new Rect(x1+(float)screenWidth/2.9595375f-32,y1+(float)yHeight/8.533334f-32, 64, 64), gtVatra,gsEmptyStyle)) 
			{
			    tempString = "Vatra";
			    tempTex = gtVatra;
			}
			if(GUI.Button(new Rect(x1+screenWidth/2-32,y1+(float)yHeight/1.6410257f-32, 64, 64), gtOblak,gsEmptyStyle)) 
			{
			    tempString = "Oblak";
			    tempTex = gtOblak;
			}
			
			if(GUI.Button(new Rect(x1+(float)screenWidth/1.5147929f-32,y1+(float)yHeight/8.533334f-32, 64, 64), gtVoda,gsEmptyStyle)) 
			{
			    tempString = "Voda";
			    tempTex = gtVoda;
			}
			
			if(GUI.Button(new Rect(x1+(float)screenWidth/2.579345f-32,y1+(float)yHeight/3.5555556f-32, 64, 64), gtVetar,gsEmptyStyle)) 
			{
			    tempString = "Vetar";
			    tempTex = gtVetar;
			}
			
			if(GUI.Button(new Rect(x1+(float)screenWidth/1.5147929f-32,y1+(float)yHeight/2.3272727f-32, 64, 64), gtKamen,gsEmptyStyle)) 
			{
			    tempString = "Kamen";
			    tempTex = gtKamen;
			}
			
			if(GUI.Button(new Rect(x1+(float)screenWidth/1.6331738f-32,y1+(float)yHeight/3.5555556f-32, 64, 64), gtZemlja,gsEmptyStyle)) 
			{
			    tempString = "Zemlja";
			    tempTex = gtZemlja;
			}
			
			// Slots show the texture last copied into them and start unset.
			if(GUI.Button(new Rect(x1+screenWidth/2-32, y1+(float)yHeight/2.7234042f-32, 64, 64), gtSlot1,gsEmptyStyle)) 
			{
			    gtSlot1 = tempTex;
			    newPassword[0] = tempString;		
			}
			if(GUI.Button(new Rect(x1+(float)screenWidth/2.4439142f-32,y1+(float)yHeight/1.822064f-32, 64, 64), gtSlot2,gsEmptyStyle)) 
			{
			    gtSlot2 = tempTex; 
			    newPassword[1] = tempString;	
			}
			if(GUI.Button(new Rect(x1+(float)screenWidth/1.6953642f-32, y1+(float)yHeight/1.822064f-32, 64, 64), gtSlot3,gsEmptyStyle)) 
			{
			    gtSlot3 = tempTex; 
			    newPassword[2] = tempString;	
			}
			
			
			// Runs on every OnGUI pass; an unfilled slot adds nothing to the string, so all three
			// must hold the right names in order.
			newPasswordOneWord = newPassword[0] + newPassword[1] + newPassword[2];			
			if(passwordOneWord == newPasswordOneWord)
			{
				// Clearing the flag stops drawing the panel although the hero is still inside the
				// trigger.
				inCollisionWithHero = false;
				Camera.main.transform.GetComponent<Hud>().UnHideHud();
				sezamCave.animation.Play("VrataPecine");	
				sezamCave.animation.wrapMode = WrapMode.ClampForever;		
			}
		
		 
		}
		
	}
}
