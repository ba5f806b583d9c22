/*
 * Runs a memory quiz: the level's sign is shown on a scene object named Sign, and later the player
 * picks it from a grid of nine sign buttons. Awake loads ten sign textures and matching materials,
 * Start picks the answer from the level number, and SetVisible opens the quiz, hiding the HUD and
 * putting the hero into talk mode. Any button press gives a right or wrong notification; a right
 * answer spawns something on the ground and raises the player's vitality, and ResetVisible then
 * restores the HUD and hero and destroys this object.
 */
using UnityEngine;
using System.Xml.Serialization;
public class RememberTask : MonoBehaviour {
	
	/// <summary>
	/// Grid centre and cell size come from the screen size when the component is created; for a
	/// 1920x1080 screen, x1=960, y1=540, texW=108.
	/// </summary>
	int x1 = Screen.width / 2;
	int y1 = Screen.height / 2;
	int texW = Screen.height / 10;
	Texture2D[] rememberSign;
	Material[] matSign;
	public int numSign;
	bool visible;
	GameObject hero;
	private Hud hud;
	public GUIStyle transStyle;
	
	
	/// <summary>
	/// The HUD comes from the main camera, so a camera carrying Hud must exist before Awake.
	/// </summary>
	void Awake()
	{
		hud = Camera.main.transform.GetComponent<Hud>();
		
		// Indices follow level numbers; indices 0 and 8 load the same asset path.
		rememberSign = new Texture2D[10];
		rememberSign[0] = (Texture2D)Resources.Load("Bonus/Signs/Zemlja");
		rememberSign[1] = (Texture2D)Resources.Load("Bonus/Signs/Kamen");
		rememberSign[2] = (Texture2D)Resources.Load("Bonus/Signs/Mesec");
		rememberSign[3] = (Texture2D)Resources.Load("Bonus/Signs/Munja");
		rememberSign[4] = (Texture2D)Resources.Load("Bonus/Signs/Oblak");
		rememberSign[5] = (Texture2D)Resources.Load("Bonus/Signs/Voda");
		rememberSign[6] = (Texture2D)Resources.Load("Bonus/Signs/Vatra");
		rememberSign[7] = (Texture2D)Resources.Load("Bonus/Signs/Vetar");
		rememberSign[8] = (Texture2D)Resources.Load("Bonus/Signs/Zemlja");
		rememberSign[9] = (Texture2D)Resources.Load("Bonus/Signs/Sunce");


		matSign = new Material[10];
		matSign[0] = (Material)Resources.Load("Bonus/Signs/MaterialSign/Zemlja");
		matSign[1] = (Material)Resources.Load("Bonus/Signs/MaterialSign/Kamen");
		matSign[2] = (Material)Resources.Load("Bonus/Signs/MaterialSign/Mesec");
		matSign[3] = (Material)Resources.Load("Bonus/Signs/MaterialSign/Munja");
		matSign[4] = (Material)Resources.Load("Bonus/Signs/MaterialSign/Oblak");
		matSign[5] = (Material)Resources.Load("Bonus/Signs/MaterialSign/Voda");
		matSign[6] = (Material)Resources.Load("Bonus/Signs/MaterialSign/Vatra");
		matSign[7] = (Material)Resources.Load("Bonus/Signs/MaterialSign/Vetar");
		matSign[8] = (Material)Resources.Load("Bonus/Signs/MaterialSign/Zemlja");
		matSign[9] = (Material)Resources.Load("Bonus/Signs/MaterialSign/Sunce");
	}
	
	void Start()
	{
		hero = HelpFunctions.ReturnHeroFromGSave();
		// numSign must be between 0 and 9 to index matSign; it also decides which quiz button
		// counts as right.
		numSign = GameObject.FindGameObjectWithTag("GameCoordinator").GetComponent<gameManager>().levelNum;
		GameObject.Find("Sign").GetComponent<MeshRenderer>().material =  matSign[numSign];
	}
	
	public void SetVisible(){
		// The TalkWithNPC(true) and HideHud here are undone by ResetVisible after any answer.
		hud.Notification(LanguageManager.Instance.GetTextValue("nf_which_sign_did_y_s_o_t_r"), 3);
        hud.HideHud();
		visible = true;
		GameObject.FindGameObjectWithTag("Hero").GetComponent<HeroController>().TalkWithNPC(true);
	}
	void ResetVisible()
	{
		// Clearing visible stops OnGUI from drawing the grid on later frames.
		visible = false;
        hud.UnHideHud();
		GameObject.FindGameObjectWithTag("Hero").GetComponent<HeroController>().TalkWithNPC(false);
		
		// ResetNpcHead goes through the hero cached in Start, while the talk flag uses a fresh tag
		// lookup; destroying this object ends the quiz so it runs once.
		hero.GetComponent<HeroController>().ResetNpcHead();
		Destroy(this.gameObject);	
	}
	
	 void OnGUI()
	{
		// Buttons form a 3x3 grid with rows and columns offset by -3, 0 or +3 cells from (x1, y1);
		// with texW=108 the top-left Sunce button sits at (636, 216). No button uses index 0, so
		// numSign 0 matches none.
		if (visible)
		{
			//Kamen
			if(GUI.Button(new Rect(x1,y1-3*texW,texW,texW),rememberSign[1], transStyle))
			{
				
				// Each button compares numSign with its own sign index; a match gives the reward,
				// and any press ends the quiz through ResetVisible.
				if(numSign == 1)
				{
					hud.Notification(LanguageManager.Instance.GetTextValue("nf_thats_right_you_i_v"), 3);
					// The reward drops something on the ground through InstantiateCollOnGround on
					// this object, then raises vitality on the hero from the game save.
					GetComponent<InstantiateCollOnGround>().CreateOnGround();
					HelpFunctions.ReturnHeroFromGSave().GetComponent<UnitStatHero>().PlayerIncreaseVitality();
				}
				else
				{
					hud.Notification(LanguageManager.Instance.GetTextValue("nf_you_are_wrong_next_time_b_m_c"), 3);
				}
				ResetVisible();
			}
			
			//Mesec
			if(GUI.Button(new Rect(x1+3*texW,y1-3*texW,texW,texW),rememberSign[2],transStyle))
			{
				if(numSign == 2)
				{
					hud.Notification(LanguageManager.Instance.GetTextValue("nf_thats_right_you_i_v"), 3);
					GetComponent<InstantiateCollOnGround>().CreateOnGround();
					HelpFunctions.ReturnHeroFromGSave().GetComponent<UnitStatHero>().PlayerIncreaseVitality();
				}
				else
				{
					hud.Notification(LanguageManager.Instance.GetTextValue("nf_you_are_wrong_next_time_b_m_c"), 3);
				}
				ResetVisible();
			}
			
			//Munja
			if(GUI.Button(new Rect(x1-3*texW,y1,texW,texW),rememberSign[3],transStyle))
			{
				
				if(numSign == 3)
				{
					hud.Notification(LanguageManager.Instance.GetTextValue("nf_thats_right_you_i_v"), 3);
					GetComponent<InstantiateCollOnGround>().CreateOnGround();
					HelpFunctions.ReturnHeroFromGSave().GetComponent<UnitStatHero>().PlayerIncreaseVitality();
				}
				else
				{
					hud.Notification(LanguageManager.Instance.GetTextValue("nf_you_are_wrong_next_time_b_m_c"), 3);
				}
				ResetVisible();
				// This button and Voda also remove the object's BoxCollider after ResetVisible.
				DestroyObject(transform.GetComponent<BoxCollider>());
			}
			
			//Oblak
			if(GUI.Button(new Rect(x1,y1,texW,texW),rememberSign[4],transStyle))
			{
				if(numSign == 4)
				{
					hud.Notification(LanguageManager.Instance.GetTextValue("nf_thats_right_you_i_v"), 3);
					GetComponent<InstantiateCollOnGround>().CreateOnGround();
					HelpFunctions.ReturnHeroFromGSave().GetComponent<UnitStatHero>().PlayerIncreaseVitality();
				}
				else
				{
					hud.Notification(LanguageManager.Instance.GetTextValue("nf_you_are_wrong_next_time_b_m_c"), 3);
				}
				ResetVisible();
			}
			
			//Voda
			if(GUI.Button(new Rect(x1+3*texW,y1,texW,texW),rememberSign[5],transStyle))
			{
				if(numSign == 5)
				{
					hud.Notification(LanguageManager.Instance.GetTextValue("nf_thats_right_you_i_v"), 3);
					GetComponent<InstantiateCollOnGround>().CreateOnGround();
					HelpFunctions.ReturnHeroFromGSave().GetComponent<UnitStatHero>().PlayerIncreaseVitality();
				}
				else
				{
					hud.Notification(LanguageManager.Instance.GetTextValue("nf_you_are_wrong_next_time_b_m_c"), 3);
				}
				ResetVisible();
				DestroyObject(transform.GetComponent<BoxCollider>());
			}
			
			//Vatra
			if(GUI.Button(new Rect(x1-3*texW,y1+3*texW,texW,texW),rememberSign[6],transStyle))
			{
				if(numSign == 6)
				{
					hud.Notification(LanguageManager.Instance.GetTextValue("nf_thats_right_you_i_v"), 3);
					GetComponent<InstantiateCollOnGround>().CreateOnGround();
					HelpFunctions.ReturnHeroFromGSave().GetComponent<UnitStatHero>().PlayerIncreaseVitality();
				}
				else
				{
					hud.Notification(LanguageManager.Instance.GetTextValue("nf_you_are_wrong_next_time_b_m_c"), 3);
				}
				ResetVisible();
			}
			
			//Vetar
			if(GUI.Button(new Rect(x1,y1+3*texW,texW,texW),rememberSign[7],transStyle))
			{
				if(numSign == 7)
				{
					hud.Notification(LanguageManager.Instance.GetTextValue("nf_thats_right_you_i_v"), 3);
					GetComponent<InstantiateCollOnGround>().CreateOnGround();
					HelpFunctions.ReturnHeroFromGSave().GetComponent<UnitStatHero>().PlayerIncreaseVitality();
				}
				else
				{
					hud.Notification(LanguageManager.Instance.GetTextValue("nf_you_are_wrong_next_time_b_m_c"), 3);
				}
				ResetVisible();
			}
			
			//Zemlja.
			if(GUI.Button(new Rect(x1+3*texW,y1+3*texW,texW,texW),rememberSign[8],transStyle))
			{
				if(numSign == 8)
				{
					hud.Notification(LanguageManager.Instance.GetTextValue("nf_thats_right_you_i_v"), 3);
					GetComponent<InstantiateCollOnGround>().CreateOnGround();
					HelpFunctions.ReturnHeroFromGSave().GetComponent<UnitStatHero>().PlayerIncreaseVitality();
				}
				else
				{
					hud.Notification(LanguageManager.Instance.GetTextValue("nf_you_are_wrong_next_time_b_m_c"), 3);
				}
				ResetVisible();
			}
			
			//Sunce
			if(GUI.Button(new Rect(x1-3*texW,y1-3*texW,texW,texW),rememberSign[9],transStyle))
			{
				// Sunce is the last button drawn, at the top-left cell, and is right only when
				// numSign is 9.
				if(numSign == 9)
				{
					hud.Notification(LanguageManager.Instance.GetTextValue("nf_thats_right_you_i_v"), 3);
					GetComponent<InstantiateCollOnGround>().CreateOnGround();
					HelpFunctions.ReturnHeroFromGSave().GetComponent<UnitStatHero>().PlayerIncreaseVitality();
				}
				else
				{
					hud.Notification(LanguageManager.Instance.GetTextValue("nf_you_are_wrong_next_time_b_m_c"), 3);
				}
				ResetVisible();
			}
		}
	}
	
    
    
}
