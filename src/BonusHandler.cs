/*
 * Runs a per-level bonus mini-game once it is triggered. Start reads the level number, then loads
 * textures and fills the offset arrays for levels 1, 2 and 7. SetVisible either starts an
 * on-screen button game drawn by OnGUI (levels 1, 2 and 7) or spawns a camera puzzle (levels 4, 6
 * and 10) that later calls ResetVisible. On levels 1 and 2 a coroutine moves the target to a
 * random slot every 1.9 seconds, and hits are counted in buttonPressed. CheckBonusCompletion gives
 * the reward or a message, and ResetVisible restores the HUD and hero, then destroys this object.
 */
using UnityEngine;
using System.Collections;

public class BonusHandler : MonoBehaviour {
	
	Texture2D background;
	Texture2D hand;
	Texture2D target;
	/// <summary>
	/// Read in Start; it picks the textures, offsets, kind of game and reward everywhere below.
	/// </summary>
	int levelNum;
	
	/// <summary>
	/// Gates all drawing in OnGUI. SetVisible leaves it false on levels 4, 6 and 10, whose puzzles
	/// are shown through their own camera.
	/// </summary>
	bool visible = false;
	/// <summary>
	/// True for 0.5 s after a hit on levels 1 and 2, while the hand texture is drawn on the slot
	/// just hit.
	/// </summary>
	bool toggleHand = false;
	public GUIStyle transStyle;
	/// <summary>
	/// Pixel offsets of each slot from the screen centre, derived from screen height and indexed by
	/// counter.
	/// </summary>
	public float[] addHeight;
	public float[] addWidth;
	/// <summary>
	/// counter is the current target slot and counterBefore the previous one. numButton counts how
	/// often the target has moved, and the game ends once it reaches arrayLength.
	/// </summary>
	int counter = -1;
	int numButton = -1;
	int counterBefore = -1;
	/// <summary>
	/// Cached in Awake. All sizes scale with it, so the board is a screenH-by-screenH square
	/// centred on screen.
	/// </summary>
	int screenH;
	
	public Hud hud;
	GameObject hero;
	
	public int buttonWidth;
	public int buttonHeight;
	public int buttonPressed;
	
	int arrayLength;
	
	/// <summary>
	/// Set only for level 6, from quest 4 at SetVisible; ResetVisible keeps the map hidden while it
	/// is false.
	/// </summary>
	bool questFinished;
	
	void Awake () {
		hud = Camera.main.transform.GetComponent<Hud>();
		screenH = Screen.height;
	}
	
	// Use this for initialization
	void Start () {
		levelNum = GameObject.FindGameObjectWithTag("GameCoordinator").GetComponent<gameManager>().levelNum;
		hero = HelpFunctions.ReturnHeroFromGSave();
		// Only levels 1, 2 and 7 load assets here; other levels leave the arrays null because
		// their puzzles never go through OnGUI.
		switch(levelNum){
		case 1:
		case 2:
			arrayLength = 6;
			addHeight = new float[arrayLength];
			addWidth = new float[arrayLength];
			background = (Texture2D)Resources.Load("Bonus/ruka");
			hand = (Texture2D)Resources.Load("Bonus/noz");
			target = (Texture2D)Resources.Load("Bonus/buba");
			SetAddHeightAndWidth();
			break;
		case 7:
			arrayLength = 2;
			addHeight = new float[arrayLength];
			addWidth = new float[arrayLength];
			background = (Texture2D)Resources.Load("Bonus/poluga_2");
			hand = (Texture2D)Resources.Load("Bonus/poluga");
			target = (Texture2D)Resources.Load("Bonus/EmptyButton");
			// Level 7 never starts the coroutine, so the target stays fixed in slot 0.
			counter = 0;
			SetAddHeightAndWidth();
			break;
		}
	}
	
	void SetAddHeightAndWidth(){
		switch(levelNum){
		case 1:
		case 2:
			// Offsets are relative to the centre; for example, with screenH 720, slot 4 sits 90 px
			// below it (720/8) and 300 px left of it (720/2.4).
			addHeight[0] = -screenH/3.4285715f;
			addHeight[1] = -screenH/3.4285715f;
			addHeight[2] = -screenH/5.647059f;
			addHeight[3] = 0;
			addHeight[4] = screenH/8;
			addHeight[5] = screenH/3;
			addWidth[0] = screenH/24;
			addWidth[1] = -screenH/5.647059f;
			addWidth[2] = -screenH/2.8235295f;
			addWidth[3] = screenH/5.647059f;
			addWidth[4] = -screenH/2.4f;
			addWidth[5] = screenH/4;
			break;
		case 7:
			// Level 7 reuses the first two slots of levels 1 and 2, but only slot 0 is ever drawn.
			addHeight[0] = -screenH/3.4285715f;
			addHeight[1] = -screenH/3.4285715f;
			addWidth[0] = screenH/24;
			addWidth[1] = -screenH/5.647059f;
			break;		
		}
		
	}
	
	public void SetVisible(){
		// Disabling the collider stops the trigger from starting the bonus again while it runs.
		GetComponent<BoxCollider>().enabled = false;
		if(levelNum != 4 && levelNum != 6 && levelNum != 10){
			visible = true;
		}
		hud.HideHud();
		hero.GetComponent<HeroController>().TalkWithNPC(true);
		if(levelNum == 1 || levelNum == 2){
			StartCoroutine("StartRepeatingShowButton",0.5f);
		}else if(levelNum == 4){
			GameObject controlerPrefab = (GameObject)Resources.Load("Bonus/Camera4level");
			
			// Levels 4 and 6 share the BonusLevel4Camera component; passing this handler lets the
			// puzzle call ResetVisible and reach the HUD.
			GameObject controler = (GameObject) Instantiate(controlerPrefab, controlerPrefab.transform.position, controlerPrefab.transform.rotation);
			controler.GetComponent<BonusLevel4Camera>().Create(this, hero.GetComponent<UnitStatHero>(), levelNum);
		}else if(levelNum == 6){
			questFinished = Camera.main.GetComponent<Quests>().IsFinishedQuest(4);
			GameObject controlerPrefab = (GameObject)Resources.Load("Bonus/Camera6level");
			
			GameObject controler = (GameObject) Instantiate(controlerPrefab, controlerPrefab.transform.position, controlerPrefab.transform.rotation);
			controler.GetComponent<BonusLevel4Camera>().Create(this, hero.GetComponent<UnitStatHero>(), levelNum);
		}else if(levelNum == 10){
			GameObject controlerPrefab = (GameObject)Resources.Load("Extra/nivo10/Camera10Puzzle");
			
			GameObject controler = (GameObject) Instantiate(controlerPrefab, controlerPrefab.transform.position, controlerPrefab.transform.rotation);
			controler.GetComponent<BonusLevel10Camera>().Create(this, hero.GetComponent<UnitStatHero>(), levelNum);
		}
	}
	
	/// <summary>
	/// Called by CheckBonusCompletion and by the puzzle cameras; it ends in Destroy, so each
	/// handler runs its bonus once.
	/// </summary>
	public void ResetVisible(){
		visible = false;
		if(levelNum != 6){
			hud.UnHideHud();
		}else{
			hud.UnHideHud();
			if(!questFinished){
				hud.HideMap();
			}
		}
		hero.GetComponent<HeroController>().TalkWithNPC(false);
		hero.GetComponent<HeroController>().ResetNpcHead();
		Destroy(gameObject);
	}
	
	void OnGUI(){
		if(visible){
			GUI.DrawTexture(new Rect(Screen.width/2-screenH/2,Screen.height/2-screenH/2,screenH,screenH),background);
			switch(levelNum){
			case 1:
			case 2:
				// Once numButton reaches arrayLength (6), the round is over and completion is
				// checked instead of drawing the button.
				if(numButton < arrayLength){
					if(GUI.Button(new Rect(Screen.width/2+addWidth[counter],Screen.height/2+addHeight[counter],screenH/12,screenH/12),target,transStyle)){
						// Restarting the timer keeps the hand visible for a full 0.5 s after the
						// latest hit.
						CancelInvoke("TggleHandFunc");
						Invoke("TggleHandFunc",0.5f);
						toggleHand = true;
						buttonPressed++;
						// Restarting the coroutine at once moves the target and increments
						// numButton, so every hit also uses up one of the arrayLength moves.
						StopCoroutine("StartRepeatingShowButton");
						StartCoroutine("StartRepeatingShowButton");
					}
					if(toggleHand){
						// Drawn at counterBefore because the restart above has already moved
						// counter away from the slot that was hit.
						GUI.DrawTexture(new Rect(Screen.width/2+addWidth[counterBefore],Screen.height/2+addHeight[counterBefore],screenH/12,screenH/12),hand);
					}
				}
				else
				CheckBonusCompletion();
				break;
			case 7:
				if(GUI.Button(new Rect(Screen.width/2+addWidth[counter],Screen.height/2+addHeight[counter],screenH/12,screenH/12),target,transStyle)){
					// The background switches to the second texture as feedback; the press is
					// counted 1.5 s later.
					background = hand;
					Invoke("IncreaseButtonPressed",1.5f);
				}
				break;
			}
		}
	}
	void IncreaseButtonPressed(){
		// Extra clicks during the delay queue more invokes; cancelling them means one press is
		// counted.
		CancelInvoke("IncreaseButtonPressed");
		buttonPressed++;
		CheckBonusCompletion();
	}
	
	void TggleHandFunc(){
		toggleHand = false;
		CancelInvoke("TggleHandFunc");
	}
	
	void CheckBonusCompletion(){
		switch(levelNum){
		case 1:
		case 2:
			// On levels 1 and 2 this needs at least 5 hits (more than 6-2). On level 7,
			// arrayLength-2 is 0, so one press is enough.
			if(buttonPressed > arrayLength-2){
				hud.Notification(LanguageManager.Instance.GetTextValue("nf_you_increased_dexterity"),3);
				hero.GetComponent<UnitStatHero>().PlayerIncreaseDexterity();
				gameObject.GetComponent<InstantiateCollOnGround>().CreateOnGround();
			}
			else{
				hud.Notification(LanguageManager.Instance.GetTextValue("nf_drop_that_knife"),3);
			}
			break;
		case 7:
			if(buttonPressed > arrayLength-2){
				hud.Notification(LanguageManager.Instance.GetTextValue("nf_discovered_lever"),1);
				GameObject poluga = GameObject.Find("Poluga");
				(poluga.transform.FindChild("polySurface1").GetComponent("SkinnedMeshRenderer") as SkinnedMeshRenderer).enabled = true;
				(poluga.GetComponent("BoxCollider") as BoxCollider).enabled = true;
				gameObject.GetComponent<InstantiateCollOnGround>().CreateOnGround();
			}
			break;
		}
		// Runs whether the game was won or lost, so the bonus always closes here.
		ResetVisible();
	}
	
	/// <summary>
	/// Integer Random.Range excludes its upper bound, giving slots 0 to arrayLength-1. The same
	/// slot can come up twice in a row.
	/// </summary>
	IEnumerator StartRepeatingShowButton(){
		while(true){
			numButton++;
			counterBefore = counter;
			counter = Random.Range(0,arrayLength);
			yield return new WaitForSeconds(1.9f);
		}
	}
}
