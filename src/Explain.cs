/*
 * Runs a numbered tutorial overlay: SetProgress maps a step number to an arrow position, a
 * text-box position and a caption, and OnGUI draws those three plus a skip button every frame.
 * Update swaps the arrow between two textures every 0.4 seconds. Once the panel flag a step waits
 * for is set through the Set...Active methods, Update schedules TimeSwitch three seconds later to
 * move to the next step, and enteredSwitch keeps that to one pending advance per step. Steps 0 to
 * 4 never advance on their own, so something outside must call SetProgress; steps 23 and 29 hide
 * the overlay.
 */
using UnityEngine;

public class Explain : MonoBehaviour
{
	/// <summary>
	/// Turns true the first time step 3 is shown and is never reset here, so later visits to step 3
	/// keep the previous arrow position.
	/// </summary>
	private bool buttonVisible = false;
	/// <summary>
	/// Gates both Update's stepping and OnGUI's drawing of the arrow and text box; the skip button
	/// is drawn regardless of it.
	/// </summary>
	public bool visible = true;
	
	private bool arrowState = false;
	/// <summary>
	/// True when none of the four panel flags below is set; steps 0 to 4 and 21 to 24 only blink or
	/// advance while it holds.
	/// </summary>
	private bool allFalse = true;	
	private bool stats = false;
	private bool inventory = false;
	private bool quest = false;
	private bool mainMenu = false;
	
	public float btnX;
	public float btnY;
	public float btnXLength = 60;
	public float btnYLength = 60;
	/// <summary>
	/// Set to true by steps 23 and 29 and never cleared in this class.
	/// </summary>
	public bool prosao = false;
	/// <summary>
	/// Turned on in Start and off only by KillSkipButton.
	/// </summary>
	public bool showSkip = false;
	
	/// <summary>
	/// Set when Update schedules TimeSwitch for the current step and cleared by TimeSwitch, so a
	/// step schedules at most one advance even though Update runs every frame.
	/// </summary>
	private bool enteredSwitch = false;
	/// <summary>
	/// Copy of Time.time taken at the top of each Update, which TimeDelay compares against
	/// delayTime.
	/// </summary>
	private float timerBlink = 0;
	/// <summary>
	/// Seconds between arrow texture swaps.
	/// </summary>
	private float timeDelayed = 0.4f;
	/// <summary>
	/// Earliest time at which the next swap may happen; starting at 0 lets the first check pass at
	/// once.
	/// </summary>
	private float delayTime = 0;
	
	public GUIStyle styleGUITex;
	public GUIStyle styleGUISkip;
	
	private string textProgress0 = "use joystick for movement";
	private string textProgress1 = "click on text to continue";
	private string textProgress2 = "click on map to see your position and quest";
	private string textProgress3 = "use attack button to kill enemy";
	private string textProgress4 = "collect gear and click on button to equip and change hero stats";
	private string textProgress30 = "quick tour of inventory";
	private string textProgress5 = "use Generic Points to increase primary attributes of hero";
	private string textProgress6 = "OnHero window shows what hero is carrying";
	private string textProgress7 = "Selected window shows stats of item you selected";	
	private string textProgress8 = "here is amount of money you have";	
	private string textProgress9 = "here is your items";	
	private string textProgress10 = "here you can buy equipment";
	private string textProgress11 = "price of item you want to buy";	
	private string textProgress12 = "Toggle bag tabs to equip hero";	
	private string textProgress13 = "here you can increase health or mana";	
	private string textProgress14 = "here you can see your quests";
	private string textProgress15 = "You can change default position of camera that follow's hero";
	private string textProgress16 = "and angle of camera view";
	private string textProgress17 = "camera zoom in fight";
	private string textProgress18 = "then click button to exit";
	private string textProgress19 = "then click button to exit";
	private string textProgress20 = "click to by coins in game";
	private string textProgress21 = "touch screen and drag to rotate";
	private string textProgress22 = "touch with two fingers to zoom";		
	/// <summary>
	/// Caption currently drawn in the text box; it changes only through SetProgress.
	/// </summary>
	private string textProgress = "";
	private int progress = 0;
	/// <summary>
	/// Arrow drawing size in pixels.
	/// </summary>
	private float sizeX = 60;
	private float sizeY = 60;
	/// <summary>
	/// Text box size in pixels; several steps anchor the box from it so the box stays on screen,
	/// e.g. x = Screen.width - 256.
	/// </summary>
	private float sizeXTex = 256;
	private float sizeYTex = 128;
	private float positionX = 0;
	private float positionY = 0;
	private float positionXTex = 0;
	private float positionYTex = 0;
	   	
	public Texture2D leftdownArrow1;
	public Texture2D leftdownArrow2;
	
	public Texture2D upArrow1;
	public Texture2D upArrow2;
	
	public Texture2D uperleftArrow1;
	public Texture2D uperleftArrow2;
	
	public Texture2D downRightArrow1;
	public Texture2D downRightArrow2;
		
	/// <summary>
	/// Arrow texture drawn by OnGUI; it stays unassigned until Update's first blink picks one of
	/// the step's pair.
	/// </summary>
	private Texture2D arrow;
	public Texture2D textBox;
					
	public GameObject attackBtn = null;
	public GameObject mapBtn = null;
	
	private Vector2 JoystickCenter;
	private float joyOffset;	
	
	// Use this for initialization
	void Start ()
	{	
		showSkip = true;
		
		// Falls back to a tagged lookup only when no object was assigned in the Inspector.
		if (mapBtn == null) {
			mapBtn = GameObject.FindGameObjectWithTag("map");
		}
		// Puts the overlay on step 0 so the arrow, box and caption have positions before the first
		// OnGUI.
		SetProgress(0);
	}	
	
	/// <summary>
	/// The five Set...Active methods leave exactly one of stats, inventory, quest, mainMenu and
	/// allFalse true; the flag set here unblocks the Update steps gated on it.
	/// </summary>
	public void SetStatsActive()
	{	
		stats = true;
		inventory = false;
		quest = false;
		mainMenu = false;
		allFalse = false;
	}
	
	public void SetInventoryActive()
	{	
		stats = false;
		inventory = true;
		quest = false;
		mainMenu = false;
		allFalse = false;
	}
	
	public void SetQuestActive()
	{	
		stats = false;
		inventory = false;
		quest = true;
		mainMenu = false;
		allFalse = false;
	}
	
	public void SetMainMenuActive()
	{	
		stats = false;
		inventory = false;
		quest = false;
		mainMenu = true;
		allFalse = false;
	}
	
	/// <summary>
	/// Clears all panel flags, which re-enables the allFalse-gated steps.
	/// </summary>
	public void SetReturnActive()
	{	
		stats = false;
		inventory = false;
		quest = false;
		mainMenu = false;
		allFalse = true;
	}
	
	public bool ReturnButtonVisibility()
	{ 
		return buttonVisible; 
	}
	
	public int ReturnProgress()
	{ 
		return progress; 
	}
	
	void Update ()
	{	
		// Sampled once per frame, so every TimeDelay check in this frame sees the same time.
		timerBlink = Time.time;		
				
		if (visible) {
			// Each case blinks the arrow and, from step 5 on, queues one TimeSwitch three seconds
			// out; the flag tested first decides whether the step waits. Example: at step 5 with
			// stats true the advance is queued, TimeSwitch moves to 6, and step 6 then waits until
			// SetInventoryActive is called.
			switch (progress) {
				case 0:
					// Steps 0 to 4 only blink while no panel is flagged; with no Invoke here they
					// stay put until SetProgress is called from outside.
					if (allFalse && TimeDelay()) {
						if (ToggleBool()) {
							arrow = leftdownArrow2;
						} else {
							arrow = leftdownArrow1;
						}					
					}
					break;

				case 1:
					if (allFalse && TimeDelay()) {
						if (ToggleBool()) {
							arrow = leftdownArrow2;
						} else {
							arrow = leftdownArrow1;
						}					
					}
					break;

				case 2:
					if (allFalse && TimeDelay()) {
						if (ToggleBool()) {
							arrow = upArrow2;
						} else {
							arrow = upArrow1;
						}	
					}				
					break;

				case 3:
					if (allFalse && TimeDelay()) {
						if (ToggleBool()) {
							arrow = downRightArrow2;
						} else {
							arrow = downRightArrow1;
						}	
					}						
					break;

				case 4:
					if (allFalse && TimeDelay()) {
						if (ToggleBool()) {
							arrow = uperleftArrow2;
						} else {
							arrow = uperleftArrow1;
						}	
					}						
					break;

				case 5:
					// Waits until the stats flag is set, so neither blinking nor advancing happens
					// before that.
					if (stats) {
						if (TimeDelay()) {
							if (ToggleBool()) {
								arrow = uperleftArrow2;
							} else {
								arrow = uperleftArrow1;
							}	
						}					
					
						// Schedules the advance only once per step; the flag stays set until
						// TimeSwitch runs.
						if (!enteredSwitch) {
							enteredSwitch = true;
							Invoke("TimeSwitch", 3);
						}	
					}
					break;

				case 6:
					// Steps 6 to 13 wait on the inventory flag.
					if (inventory) {
						if (TimeDelay()) {
							if (ToggleBool()) {
								arrow = uperleftArrow2;
							} else {
								arrow = uperleftArrow1;
							}	
						}
						
						if (!enteredSwitch) {
							enteredSwitch = true;
							Invoke("TimeSwitch", 3);
						}	
					}
					break;

				case 7:
					if (inventory) {
						if (TimeDelay()) {
							if (ToggleBool()) {
								arrow = uperleftArrow2;
							} else {
								arrow = uperleftArrow1;
							}	
						}
						
						if (!enteredSwitch) {
							enteredSwitch = true;
							Invoke("TimeSwitch", 3);
						}	
					}
					break;

				case 8:
					if (inventory) {
						if (TimeDelay()) {
							if (ToggleBool()) {
								arrow = uperleftArrow2;
							} else {
								arrow = uperleftArrow1;
							}	
						}					
					
						if (!enteredSwitch) {
							enteredSwitch = true;
							Invoke("TimeSwitch", 3);
						}	
					}
					break;

				case 9:
					if (inventory) {
						if (TimeDelay()) {
							if (ToggleBool()) {
								arrow = uperleftArrow2;
							} else {
								arrow = uperleftArrow1;
							}	
						}
					
						if (!enteredSwitch) {
							enteredSwitch = true;
							Invoke("TimeSwitch", 3);
						}	
					}
					break;

				case 10:
					if (inventory) {
						if (TimeDelay()) {
							if (ToggleBool()) {
								arrow = uperleftArrow2;
							} else {
								arrow = uperleftArrow1;
							}	
						}
					
						if (!enteredSwitch) {
							enteredSwitch = true;
							Invoke("TimeSwitch", 3);
						}	
					}
					break;

				case 11:
					if (inventory) {
						if (TimeDelay()) {
							if (ToggleBool()) {
								arrow = uperleftArrow2;
							} else {
								arrow = uperleftArrow1;
							}	
						}
					
						if (!enteredSwitch) {
							enteredSwitch = true;
							Invoke("TimeSwitch", 3);
						}	
					}
					break;

				case 12:
					if (inventory) {
						if (TimeDelay()) {
							if (ToggleBool()) {
								arrow = uperleftArrow2;
							} else {
								arrow = uperleftArrow1;
							}	
						}					
					
						if (!enteredSwitch) {
							enteredSwitch = true;
							Invoke("TimeSwitch", 3);
						}	
					}
					break;

				case 13:
					if (inventory) {
						if (TimeDelay()) {
							if (ToggleBool()) {
								arrow = uperleftArrow2;
							} else {
								arrow = uperleftArrow1;
							}	
						}
					
						if (!enteredSwitch) {
							enteredSwitch = true;
							Invoke("TimeSwitch", 3);
						}	
					}
					break;

				case 14:
					if (quest) {
						if (TimeDelay()) {
							if (ToggleBool()) {
								arrow = uperleftArrow2;
							} else {
								arrow = uperleftArrow1;
							}	
						}
					
						if (!enteredSwitch) {
							enteredSwitch = true;
							Invoke("TimeSwitch", 3);
						}	
					}
					break;

				case 15:
					// Steps 15 to 18 wait on mainMenu, which SetProgress(15) sets, so they run
					// back to back on the three-second timer unless another Set...Active call
					// changes the flag.
					if (mainMenu) {
						if (TimeDelay()) {
							if (ToggleBool()) {
								arrow = uperleftArrow2;
							} else {
								arrow = uperleftArrow1;
							}	
						}
					
						if (!enteredSwitch) {
							enteredSwitch = true;
							Invoke("TimeSwitch", 3);
						}	
					}
					break;

				case 16:
					if (mainMenu) {
						if (TimeDelay()) {
							if (ToggleBool()) {
								arrow = uperleftArrow2;
							} else {
								arrow = uperleftArrow1;
							}	
						}					
					
						if (!enteredSwitch) {
							enteredSwitch = true;
							Invoke("TimeSwitch", 3);
						}	
					}
					break;

				case 17:
					if (mainMenu) {
						if (TimeDelay()) {
							if (ToggleBool()) {
								arrow = uperleftArrow2;
							} else {
								arrow = uperleftArrow1;
							}	
						}
					
						if (!enteredSwitch) {
							enteredSwitch = true;
							Invoke("TimeSwitch", 3);
						}	
					}
					break;

				case 18:
					if (mainMenu) {
						if (TimeDelay()) {
							if (ToggleBool()) {
								arrow = uperleftArrow2;
							} else {
								arrow = uperleftArrow1;
							}	
						}
					
						if (!enteredSwitch) {
							enteredSwitch = true;
							Invoke("TimeSwitch", 3);
						}	
					}
					break;

				case 19:
					// Steps 19 and 20 have no flag check and always advance after three seconds.
					if (TimeDelay()) {
						if (ToggleBool()) {
							arrow = uperleftArrow2;
						} else {
							arrow = uperleftArrow1;
						}	
					}
				
					if (!enteredSwitch) {
						enteredSwitch = true;
						Invoke("TimeSwitch", 3);
					}					
					break;

				case 20:
					if (TimeDelay()) {
						if (ToggleBool()) {
							arrow = uperleftArrow2;
						} else {
							arrow = uperleftArrow1;
						}	
					}
				
					if (!enteredSwitch) {
						enteredSwitch = true;
						Invoke("TimeSwitch", 3);
					}					
					break;

				case 21:
					// Steps 21 to 24 need every panel flag clear, which after step 15 takes a
					// SetReturnActive call.
					if (allFalse) {
						if (TimeDelay()) {
							if (ToggleBool()) {
								arrow = uperleftArrow2;
							} else {
								arrow = uperleftArrow1;
							}	
						}
						
						if (!enteredSwitch) {
							enteredSwitch = true;
							Invoke("TimeSwitch", 3);
						}					
					}					
					break;

				case 22:
					if (allFalse) {
						if (TimeDelay()) {
							if (ToggleBool()) {
								arrow = uperleftArrow2;
							} else {
								arrow = uperleftArrow1;
							}	
						}
					
						if (!enteredSwitch) {
							enteredSwitch = true;
							Invoke("TimeSwitch", 3);
						}					
					}					
					break;

				case 23:
					if (allFalse) {
						if (TimeDelay()) {
							if (ToggleBool()) {
								arrow = uperleftArrow2;
							} else {
								arrow = uperleftArrow1;
							}	
						}					
					
						if (!enteredSwitch) {
							enteredSwitch = true;
							Invoke("TimeSwitch", 3);
						}					
					}							
					break;

				case 24:
					if (allFalse) {
						if (TimeDelay()) {
							if (ToggleBool()) {
								arrow = uperleftArrow2;
							} else {
								arrow = uperleftArrow1;
							}	
						}
					
						if (!enteredSwitch) {
							enteredSwitch = true;
							Invoke("TimeSwitch", 3);
						}					
					}							
					break;
			}
		}		
	}
	/// <summary>
	/// Flips and returns the shared arrowState, so successive blinks alternate between the two
	/// textures of a pair whatever the step.
	/// </summary>
	bool ToggleBool()
	{	
		arrowState = !arrowState;
		return arrowState;
	}
		
	/// <summary>
	/// Sets the step and positions the arrow, text box and caption from the current screen size.
	/// Values are computed only here, so a resolution change takes effect on the next call. Steps
	/// without a case keep the previous positions and caption.
	/// </summary>
	public void SetProgress (int tProgress)
	{
		progress = tProgress;
		
		switch (progress) {
		case 0: //magenta beams, joystick
			// The HUD's joystick is a 350-pixel square at 1280x720, scaled with the screen, in the bottom-left
			// corner; joyOffset is its radius, the offset of its center from the square's sides.
			joyOffset = 175f * Mathf.Min(Screen.width / 1280f, Screen.height / 720f);
			JoystickCenter = new Vector2(joyOffset, Screen.height - joyOffset);
			positionX = JoystickCenter.x + joyOffset / 2 - 40;
			positionY = JoystickCenter.y + joyOffset / 2 - 40;
			positionXTex = Screen.width - (sizeXTex);
			positionYTex = Screen.height - (sizeYTex);
			textProgress = textProgress0;
			break;
		case 1: //two beams, close to textbox
			// The arrow sits at the horizontal center, and the text box is raised 160 pixels above
			// the bottom-right corner.
			positionX = Screen.width / 2;
			positionY = Screen.height - 160 - sizeY;
			positionXTex = Screen.width - (sizeXTex);
			positionYTex = Screen.height - (sizeYTex) - 160;
			textProgress = textProgress1;
			break;
		case 2: //map position, top down, bottom up different position
			positionX = Screen.width / 1.25f;
			positionY = 30;
			positionXTex = Screen.width - (sizeXTex);
			positionYTex = Screen.height - (sizeYTex);
			textProgress = textProgress2;
			break;
		case 3: //magenta beams, attack button
			
			if (!buttonVisible) {
				buttonVisible = true;
				positionX = Screen.width - 200;
				positionY = Screen.height - 200;
			}
			
			positionXTex = Screen.width - (sizeXTex);
			positionYTex = 0;
			textProgress = textProgress3;
			break;
		case 4: //cyan 
			positionX = 84;
			positionY = 104;
			positionXTex = Screen.width - (sizeXTex);
			positionYTex = 0;
			textProgress = textProgress4;
			break;
		case 5: //stats
			// Screen.width / 15 is integer division before halving; at 1280x720 this gives
			// 1280/3.5 = 365.7 plus 85/2 = 42, so x = 407.7, and y = 36 + 48 + 30 = 114.
			positionX = Screen.width / 3.5f + Screen.width / 15 / 2;
			positionY = Screen.height / 20 + Screen.height / 15 + 30;
			// Text box anchor shared by steps 5 to 22; at 1280x720, x = 426*2+2 = 854 and y = 90 +
			// 225 + 28 = 343, which puts the 256x128 box right of center.
			positionXTex = Screen.width / 3 * 2 + 2;
			positionYTex = Screen.height / 8 + 2 * Screen.height / 6.4f + Screen.height / 25;
			textProgress = textProgress5;
			break;
		case 6: //stats
			positionX = Screen.width / 3.5f + Screen.width / 15 / 2;
			positionY = Screen.height / 20 + Screen.height / 15;
			positionXTex = Screen.width / 3 * 2 + 2;
			positionYTex = Screen.height / 8 + 2 * Screen.height / 6.4f + Screen.height / 25;
			textProgress = textProgress6;
			break;
		case 7: //stats
			positionX = Screen.width / 100;
			positionY = Screen.height / 8 + Screen.height / 2.15f;
			positionXTex = Screen.width / 3 * 2 + 2;
			positionYTex = Screen.height / 8 + 2 * Screen.height / 6.4f + Screen.height / 25;
			textProgress = textProgress7;
			break;
		case 8: //stats
			positionX = Screen.width / 5.4f + 20;
			positionY = Screen.height / 4 + Screen.height / 8 + 20;
			positionXTex = Screen.width / 3 * 2 + 2;
			positionYTex = Screen.height / 8 + 2 * Screen.height / 6.4f + Screen.height / 25;
			textProgress = textProgress8;
			break;
		case 9: //stats
			positionX = 2 * Screen.width / 3 + 20;
			positionY = Screen.height / 8 + 100;
			positionXTex = Screen.width / 3 * 2 + 2;
			positionYTex = Screen.height / 8 + 2 * Screen.height / 6.4f + Screen.height / 25;
			textProgress = textProgress9;
			break;
		case 10: //stats
			positionX = Screen.width - 60;
			positionY = Screen.height - 60;
			positionXTex = Screen.width / 3 * 2 + 2;
			positionYTex = Screen.height / 8 + 2 * Screen.height / 6.4f + Screen.height / 25;
			textProgress = textProgress10; 
			break;
		case 11: //stats
			// Needs an object tagged Hero with a ForCamera component; if FindGameObjectWithTag
			// finds none, the chained GetComponent call throws a NullReferenceException.
			ForCamera forCamera = GameObject.FindGameObjectWithTag("Hero").GetComponent<ForCamera>();
			forCamera.SetDistance(7.0f);
			forCamera.SetHeight(4.9f);	
			positionX = Screen.width / 5.4f + 20;
			positionY = Screen.height / 3.2f + Screen.height / 8 + Screen.height / 2.15f;
			positionXTex = Screen.width / 3 * 2 + 2;
			positionYTex = Screen.height / 8 + 2 * Screen.height / 6.4f + Screen.height / 25;
			textProgress = textProgress11;
			break;
		case 12: //stats
			positionX = 2 * Screen.width / 3 + 20;
			positionY = Screen.height / 8 + 30;
			positionXTex = Screen.width / 3 * 2 + 2;
			positionYTex = Screen.height / 8 + 2 * Screen.height / 6.4f + Screen.height / 25;
			textProgress = textProgress12;
			break;		
		case 13: //stats
			positionX = Screen.width - 40;
			positionY = Screen.height / 8 + 30;
			positionXTex = Screen.width / 3 * 2 + 2;
			positionYTex = Screen.height / 8 + 2 * Screen.height / 6.4f + Screen.height / 25;
			textProgress = textProgress13;
			break;
		case 14: //stats
			// Setting the flag here means Update's step 14 starts its timer immediately.
			SetQuestActive();
			positionX = Screen.width / 3.5f + Screen.width / 15 / 2;
			positionY = Screen.height / 20 + Screen.height / 15;
			positionXTex = Screen.width / 3 * 2 + 2;
			positionYTex = Screen.height / 8 + 2 * Screen.height / 6.4f + Screen.height / 25;
			textProgress = textProgress14;
			break;
		case 15: //stats
			// This also clears allFalse, so the allFalse-gated steps from 21 onward later need
			// SetReturnActive.
			SetMainMenuActive();
			positionX = Screen.width / 8;
			positionY = Screen.height / 9.6f + Screen.height / 8;
			positionXTex = Screen.width / 3 * 2 + 2;
			positionYTex = Screen.height / 8 + 2 * Screen.height / 6.4f + Screen.height / 25;
			textProgress = textProgress15;
			break;
		case 16: //stats
			forCamera = GameObject.FindGameObjectWithTag("Hero").GetComponent<ForCamera>();
			forCamera.SetDistance(7.0f);
			forCamera.SetHeight(4.9f);	
			positionX = Screen.width / 8;
			positionY = Screen.height / 6 + Screen.height / 8;
			positionXTex = Screen.width / 3 * 2 + 2;
			positionYTex = Screen.height / 8 + 2 * Screen.height / 6.4f + Screen.height / 25;
			textProgress = textProgress16;
			break;
		case 17: //stats
			positionX = Screen.width / 8;
			positionY = Screen.height / 8 + Screen.height / 4.35114530f + Screen.height / 32;
			positionXTex = Screen.width / 3 * 2 + 2;
			positionYTex = Screen.height / 8 + 2 * Screen.height / 6.4f + Screen.height / 25;
			textProgress = textProgress17;
			break;
		case 18: //stats
			positionX = Screen.width / 14.2f + Screen.width / 3.3380349f + Screen.width / 20;
			positionY = Screen.height - Screen.height / 3 + 10 + Screen.height / 8 + Screen.height / 32;
			positionXTex = Screen.width / 3 * 2 + 2;
			positionYTex = Screen.height / 8 + 2 * Screen.height / 6.4f + Screen.height / 25;
			textProgress = textProgress18;
			break;
		case 19: //stats
			positionX = Screen.width - 30;
			positionY = 25;
			positionXTex = Screen.width / 3 * 2 + 2;
			positionYTex = Screen.height / 8 + 2 * Screen.height / 6.4f + Screen.height / 25;
			textProgress = textProgress19;
			break;
		case 20: //stats coin magenta idle
			visible = true;
			// Fixed pixel position 40 left of the skip button's x of 435, unlike the
			// screen-relative steps.
			positionX = 435 - 40;
			positionY = 50;
			positionXTex = Screen.width / 3 * 2 + 2;
			positionYTex = Screen.height / 8 + 2 * Screen.height / 6.4f + Screen.height / 25;		
			textProgress = textProgress20;
			break;
		case 21: 
			// The arrow is placed at the bottom-right corner, so its 60x60 rectangle falls off
			// screen and only the text shows.
			positionX = Screen.width;
			positionY = Screen.height;
			positionXTex = Screen.width / 3 * 2 + 2;
			positionYTex = Screen.height / 8 + 2 * Screen.height / 6.4f + Screen.height / 25;		
			textProgress = textProgress21;
			break;
		case 22: 
			positionX = Screen.width;
			positionY = Screen.height;
			positionXTex = Screen.width / 3 * 2 + 2;
			positionYTex = Screen.height / 8 + 2 * Screen.height / 6.4f + Screen.height / 25;		
			textProgress = textProgress22;
			break;
		case 23: // last one stop progress
			prosao = true;
			// Once hidden, Update skips its switch entirely, so stepping stops here.
			visible = false;
			break;
		case 24: 
			break;
		case 29: // last one stop progress
			prosao = true;
			visible = false;
			break;
		// Step 30 only swaps the caption; positions stay from the previous step, and OnGUI turns
		// the caption into a clickable button once stats is set.
		case 30: 
			textProgress = textProgress30;
			break;
		}	
	}
	
	public int GetProgress ()
	{
		return progress;
	}
	
	/// <summary>
	/// Runs once per GUI event: the skip button first, then the arrow, text box and caption at the
	/// positions from SetProgress.
	/// </summary>
	void OnGUI ()
	{
		// A lower depth draws over GUI from scripts with a higher depth.
		GUI.depth = -2;

        // Fixed-pixel rectangle; GUI.Button returns true on the click event, which ends the tour
        // through KillSkipButton.
        if (showSkip && GUI.Button(new Rect(435, 15, 50, 50), "skip", styleGUISkip)) {
            KillSkipButton();
        }
		 
		if (visible) {
			GUI.DrawTexture(new Rect(positionX, positionY, sizeX, sizeY), arrow);
			// Texture and Box share one rectangle, so the caption is rendered inside the box image
			// with styleGUITex.
			GUI.DrawTexture(new Rect (positionXTex, positionYTex, sizeXTex, sizeYTex), textBox);
			GUI.Box(new Rect (positionXTex, positionYTex, sizeXTex, sizeYTex), textProgress, styleGUITex);
		}
	
		// While on step 30 with stats flagged, the normal overlay is hidden every frame and the
		// caption becomes a button at the standard text-box anchor; clicking it jumps to step 5
		// and shows the overlay again.
		if (progress == 30) {
			if(stats){
				GUI.depth = -10;
				visible = false;
				if (GUI.Button (new Rect (Screen.width / 3 * 2 + 2, Screen.height / 8 + 2 * Screen.height / 6.4f + Screen.height / 25, sizeXTex, sizeYTex), textProgress, styleGUITex)) 
				{
					SetProgress(5);
					visible = true;
				}
			}
		}
	}
	
	/// <summary>
	/// Returns true at most once per timeDelayed window and pushes the next allowed time forward.
	/// Example: at 1.0 s with delayTime 0 it returns true and sets delayTime to 1.4; calls before
	/// 1.4 s then return false.
	/// </summary>
	private bool TimeDelay ()
	{
		if (timerBlink > delayTime) {
			delayTime = Time.time + timeDelayed;			
			return true;
		} else {
			return false;
		}
	}
	
	/// <summary>
	/// Invoked three seconds after a step's condition is met. It advances one step, applies it, and
	/// clears enteredSwitch so the new step can schedule its own advance. CancelInvoke drops every
	/// pending Invoke on this component.
	/// </summary>
	private void TimeSwitch ()
	{
		progress++;
		SetProgress(progress);
		
		if (progress == 23) {
			visible = false;
		}

		enteredSwitch = false;
		CancelInvoke();
	}

    /// <summary>
    /// Hides the skip button and overlay, then starts the splash through the SplashScreen component
    /// on the object tagged GameCoordinator; it throws if that object is absent.
    /// </summary>
    public void KillSkipButton()
    {	
        showSkip = false;
        GUI.depth = -1000;
        visible = false;
        CancelInvoke("TimeSwitch");
        enteredSwitch = false;
        GameObject.FindGameObjectWithTag("GameCoordinator").GetComponent<SplashScreen>().StartSplash(1);
    }
}
