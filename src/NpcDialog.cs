/*
 * Runs quest progress and NPC conversations for whichever level is loaded. When a trigger is
 * entered, OnEnter picks a branch by the level number read in Start and by the touched object's
 * exact name. That branch checks and updates quest flags on the root's Quests component, changes
 * HeroKeys items, spawns objects, plays clips or starts splash screens. Branches that talk call
 * TalkWithHero with a dialog index; it builds an ordered list of speaker and localized line pairs
 * and hands it, with the last touched object, to a Hud coroutine. DidKillAll reports a level's
 * kill objective from the names Start stores in enemiesToKill. Awake and Start must run before
 * OnEnter, and OnEnter before TalkWithHero, because they fill the references in that order.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class NpcDialog : MonoBehaviour
{
	/// <summary>
	/// Quest flag store taken from the root of this object's hierarchy in Awake; every OnEnter
	/// branch reads quest numbers through it and moves them on with ActivateQuest, FinishQuest,
	/// FinishedQuest or ActivateFinishedQuests.
	/// </summary>
	private Quests quests;

	/// <summary>
	/// Hero object obtained in Awake from HelpFunctions.ReturnHeroFromGSave; its HeroKeys,
	/// UnitStatHero and HeroInit components supply item flags, experience and the enemy list used
	/// below.
	/// </summary>
	private GameObject hero;

	/// <summary>
	/// Controller of the hero, cached in Awake; TalkWithHero switches it into talking mode, and the
	/// level 3 Quest branch calls Fight on it.
	/// </summary>
	private HeroController hController;

	/// <summary>
	/// Object most recently passed to OnEnter; TalkWithHero hands it to Hud.ShowDialog, so a dialog
	/// started without a prior OnEnter call would pass whatever object was stored last, or null
	/// before any contact.
	/// </summary>
	private GameObject npc;

	private GameObject posOfCam;

	int pricao;

	/// <summary>
	/// Overwritten with the caller's value at the start of every OnEnter, set to true by branches
	/// that must fire only once per contact, and returned at the end. Because it is replaced on
	/// each call, those once-only guards hold only if the caller passes back the value it got.
	/// VojnickaZeljaNasao is the only branch that sets it back to false.
	/// </summary>
	bool inCollision;

	/// <summary>
	/// Level number copied from the gameManager in Start; the outer switches of OnEnter and
	/// TalkWithHero both key on it. Until Start has run it is 0, so an earlier OnEnter would take
	/// the level 0 branch.
	/// </summary>
	int level;

	/// <summary>
	/// Names whose objects must all be gone for the kill objective. Start fills it for levels 2, 4,
	/// 5, 8 and 10 and leaves it unchanged for every other level.
	/// </summary>
	public string[] enemiesToKill;

	/// <summary>
	/// Conversation being built. TalkWithHero replaces it with a new list on every call, appends
	/// (speaker, text) pairs in the order they are to be shown, and passes it to Hud.ShowDialog.
	/// </summary>
	private List<KeyValuePair<string, string>> npcHeroListKVP;

	/// <summary>
	/// Hud on this same object, fetched in Start; used for splash screens, notifications, the map,
	/// the camera audio clip list and to run the dialog coroutine.
	/// </summary>
	private Hud hud;
	
	/// <summary>
	/// Caches the hero, its controller and the Quests component before any Start or trigger call
	/// needs them. The hero object must already exist when this runs, since GetComponent is called
	/// on it directly.
	/// </summary>
	private void Awake()
	{ 
		hero = HelpFunctions.ReturnHeroFromGSave();
		hController = hero.GetComponent<HeroController>();
		// transform.root is the top of this object's hierarchy, so the Quests component must sit
		// on that root object rather than on this one.
		quests = transform.root.GetComponent<Quests>();
	}

	/// <summary>
	/// Reads the level, fills the kill list for it and caches the Hud. Until this has run, level is
	/// 0 and hud is null, so any splash, notification or dialog branch reached earlier would fail.
	/// </summary>
	private void Start()
	{
		// Needs an active object tagged GameCoordinator carrying a gameManager;
		// FindGameObjectWithTag returns null when none exists and the chained GetComponent would
		// then throw.
		level = GameObject.FindGameObjectWithTag("GameCoordinator").GetComponent<gameManager>().levelNum;
		InsertDialogAndEnemiesToKill(level);
		hud = transform.GetComponent<Hud>();
	}

	/// <summary>
	/// Returns true when none of the names in enemiesToKill resolves to an object. GameObject.Find
	/// sees only active objects, so an enemy that has been deactivated counts as killed just like
	/// one that was destroyed. Example on level 2: with SkeletonFootman1 and SkeletonFootman3 gone
	/// but SkeletonFootman2 still active, the second name is found, killedAll becomes false and
	/// stays false. An empty array returns true.
	/// </summary>
	public bool DidKillAll()
	{
		bool killedAll = true;
		
		// Every name is checked even after a survivor is found; the result cannot turn back to
		// true once cleared.
		foreach(string enemy in enemiesToKill)
		{
			if(GameObject.Find(enemy) != null)
			{
				killedAll = false;
			}
		}
		return killedAll;
	}

	/// <summary>
	/// Fills only enemiesToKill, by level: 2 gets three SkeletonFootman names, 4 gets
	/// SkeletonGeneral, 5 gets three Strelac names, 8 gets two OrkGeneral names and 10 gets three
	/// LohNes names. Any other level, including 0 and anything above 11, keeps the array's earlier
	/// contents, and DidKillAll then depends on those.
	/// </summary>
	private void InsertDialogAndEnemiesToKill(int level)
	{
		switch(level)
		{
		case 1:

			break;

		case 2:
			
			enemiesToKill = new string[]{"SkeletonFootman1", "SkeletonFootman2", "SkeletonFootman3"};

			break;

		case 3:

			break;

		case 4:
			
			enemiesToKill = new string[]{"SkeletonGeneral"};

			break;

		case 5:

			enemiesToKill = new string[]{"Strelac1", "Strelac2", "Strelac3"};
			break;

		case 6:

			break;

		case 7:

			break;

		case 8:
			
			enemiesToKill = new string[]{"OrkGeneral1","OrkGeneral2"};

			break;

		case 9:

			break;

		case 10:
			
			enemiesToKill = new string[]{"LohNes1","LohNes2", "LohNes3"};

			break;			

		case 11:

			break;
		}
	}

	/// <summary>
	/// Entry point for trigger contact. Stores the touched object and the caller's flag, then picks
	/// a case by level and by the object's exact name. Each case checks quest flags and hero items
	/// before acting, so repeated entries do nothing once the flags have moved on, except where a
	/// case has no guard. Names are matched as plain strings, so renaming a scene object, or Unity
	/// adding (Clone) to a spawned copy, changes which case runs.
	/// </summary>
	public bool OnEnter(GameObject npcRoot, bool inColl)
	{
		inCollision = inColl;

		npc = npcRoot;

		switch (level) 
		{
		// Level 0 holds two cases: the SeljankaTutor talk that drives the tutorial Explain panel,
		// and the Quest trigger that removes its skip button.
		case 0:

			switch(npc.name)
			{
				case "SeljankaTutor":

					// Fires while quest 1 is active and unfinished. It loops the idle clip, sets
					// the Explain panel to progress 1 and shows it, then passes (2, 1) to
					// ActivateFinishedQuests and opens dialog 0.
					if(quests.IsActivateQuest(1) && !quests.IsFinishedQuest(1) && npc.name == "SeljankaTutor")
					{
						// CrossFade blends to the named clip on the object's legacy Animation
						// component; WrapMode.Loop keeps that clip repeating until another clip
						// replaces it.
						npc.animation.CrossFade("Seljanka 2 idle");
						npc.animation.wrapMode = WrapMode.Loop;

						// Needs an active object named TutorObj with an Explain component;
						// GameObject.Find returns null for a missing or inactive object and the
						// chained call would then throw.
						Explain explain = GameObject.Find("TutorObj").GetComponent<Explain>();
						explain.SetProgress(1);
						explain.visible = true;

						quests.ActivateFinishedQuests(2, 1);
						TalkWithHero(0);				
					}

					break;	

				
				case "Quest":

					// The skip button is removed only when every name in enemiesToKill is gone;
					// Start assigns no names for level 0, so this reads whatever the array already
					// held.
					if(DidKillAll())
						GameObject.Find("TutorObj").GetComponent<Explain>().KillSkipButton();

					break;
			}

			break;

		case 1:

			switch(npc.name)
			{
				// Kovac runs two independent checks in order. The second reads quest flags after
				// the first may have called ActivateFinishedQuests(2, 1), so it sees any change
				// that call made.
				case "Kovac":

					// First meeting, while quest 1 is active and unfinished: loop the talking
					// idle, pass (2, 1), show dialog 0, then spawn the object's ground item
					// through InstantiateCollOnGround.
					if(quests.IsActivateQuest(1) && !quests.IsFinishedQuest(1))
					{
						//play animation
						npc.animation.CrossFade("Idle pricanje");
						npc.animation.wrapMode = WrapMode.Loop;
						
						quests.ActivateFinishedQuests(2, 1);

						TalkWithHero(0);

						npc.GetComponent<InstantiateCollOnGround>().CreateOnGround();
					}	

					// Return visit: needs quest 2 finished, quest 3 active and quest 4 not yet
					// active. It then passes (4, 3), sets quest number 1 on the spawner before
					// spawning, and shows dialog 2.
					if(!quests.IsActivateQuest(4) && quests.IsFinishedQuest(2) && quests.IsActivateQuest(3))
					{
						//play animation
						npc.animation.CrossFade("Idle pricanje");
						npc.animation.wrapMode = WrapMode.Loop;

						quests.ActivateFinishedQuests(4, 3);						

						InstantiateCollOnGround instCollOnGround = npc.GetComponent<InstantiateCollOnGround>();
						instCollOnGround.SetQuestNUM(1);
						instCollOnGround.CreateOnGround();

						TalkWithHero(2);
					}

					break;

				// The two Seljanka checks cannot both fire in one call: the first needs quest 2
				// unfinished, the second needs it finished, and nothing between them changes quest
				// flags. Before quest 2 finishes she hands over the book with dialog 4; after it
				// finishes she takes it back with dialog 5.
				case "Seljanka":

					// GetBook keeps the hand-over from repeating: once SetBookTrue has run, later
					// entries before quest 2 finishes skip this branch.
					if(!quests.IsFinishedQuest(2) && !hero.GetComponent<HeroKeys>().GetBook())
					{
						hero.GetComponent<HeroKeys>().SetBookTrue();

						npc.GetComponent<InstantiateCollOnGround>().CreateOnGround();

						TalkWithHero(4);
					}
			
					if(quests.IsFinishedQuest(2) && hero.GetComponent<HeroKeys>().GetBook())
					{
						hero.GetComponent<HeroKeys>().SetBookFalse();
						InstantiateCollOnGround instCollOnGround = npc.GetComponent<InstantiateCollOnGround>();
						instCollOnGround.SetQuestNUM(1);
						instCollOnGround.CreateOnGround();
						TalkWithHero(5);
					}  
				break;

				// Fires once quest 2 is active and quest 3 is not: plays the object's sound,
				// passes (3, 2), shows dialog 1 and grants SKELETON_NPC_EXP to the hero.
				case "SkeletonGeneral-NPC":

					if(!quests.IsActivateQuest(3) && quests.IsActivateQuest(2))
					{
						//play sound
						npc.GetComponent<SkeletonGeneralNPCEfect>().PlaySound();

						quests.ActivateFinishedQuests(3, 2);

						TalkWithHero(1);

						hero.GetComponent<UnitStatHero>().RegenerateExperience(ExperienceConstants.SKELETON_NPC_EXP);
					}

				break;

				// Level 1 exit: needs quests 2 and 3 finished and quest 4 active. It finishes 4,
				// starts splash 2 and clears the book item.
				case "Quest":

				if(quests.IsFinishedQuest(2) && quests.IsFinishedQuest(3) && quests.IsActivateQuest(4))
				{
					quests.FinishQuest(4);	
					// The splash component is enabled before StartSplash is called on it; every
					// sScreen splash in this class follows that order.
					hud.sScreen.enabled = true;
					hud.sScreen.StartSplash(2);
					hero.GetComponent<HeroKeys>().SetBookFalse();
				}

				break;

				// Finishing quest 5 awards the old gate key and reveals the Key child. Holding the
				// key opens MetalGate; without it, the first entry starts quest 5 with dialog 3.
				// The key check runs after the award, so the same entry that grants the key also
				// opens the gate.
				case "Shrine":

				if(quests.IsFinishedQuest(5))
				{
					hero.GetComponent<HeroKeys>().SetOldGateKey(true);
					// FindChild returns null when there is no child named Key, and the chained
					// gameObject access would then throw.
					npc.transform.FindChild("Key").gameObject.SetActive(true);
				}

				if(hero.GetComponent<HeroKeys>().GetOldGateKey())
				{
					// Set on every entry while the key is held, so the caller gets true back even
					// though the gate branch itself has no once-only guard.
					inCollision = true;

					GameObject go = GameObject.Find("MetalGate");

					// Opening is skipped without error when no active MetalGate exists, for
					// example after it has been deactivated.
					if(go != null)
					{
						// Speed 1 plays the clip forward, and WrapMode.Once makes it stop at its
						// end instead of looping.
						go.animation["OldGate-Open"].speed = 1;
						go.animation.CrossFade("OldGate-Open");
						go.animation["OldGate-Open"].wrapMode = WrapMode.Once;

						// The gate sound plays only while sound effects are switched on in the
						// camera audio settings.
						if(hud.cameraAudio.soundEffectsON)
						{
							// Looks for an already loaded clip named aMetalGate in the shared
							// hud.cameraAudio.clips list. Only when none is found does it load one
							// from Resources at ItemPrefabPaths.METAL_GATE and add it to the list;
							// later entries find it there only if the loaded asset carries that
							// name.
							AudioClip clip = hud.cameraAudio.clips.Find(ac => ac.name == "aMetalGate");
							
							if(clip == null)
							{
								clip = (AudioClip)Resources.Load(ItemPrefabPaths.METAL_GATE);
								hud.cameraAudio.clips.Add(clip);
							}
							
							// PlayOneShot uses the gate's own AudioSource, so the MetalGate object
							// needs one.
							go.audio.PlayOneShot(clip);
						}
					}				
				}
				else if(!inCollision)
				{
					// Reached only while the hero lacks the key and the caller's flag says this
					// contact has not been handled: starts quest 5, shows dialog 3 and marks the
					// contact so a repeat with the returned flag stays quiet.
					quests.ActivateQuest(5);
					TalkWithHero(3);
					inCollision = true;
				}

				break;
			}

			break;

		case 2:

			switch(npc.name)
			{
				// Two Villager checks run in order. The first starts the chain from quest 1 with
				// dialog 0. The second needs quest 2 finished, quest 3 unfinished and all three
				// SkeletonFootman names gone; it then passes (4, 3), spawns the ground object and
				// shows dialog 1.
				case "Villager":

					if(quests.IsActivateQuest(1) && !quests.IsFinishedQuest(1))
					{
						//play animation

						npc.animation.CrossFade("Seljak 1 idle 2");
						npc.animation.wrapMode = WrapMode.Loop;

						quests.ActivateFinishedQuests(2, 1);

						TalkWithHero(0);			
					}

					if(quests.IsFinishedQuest(2) && !quests.IsFinishedQuest(3) && DidKillAll())
					{						
						//play animation
						npc.animation.CrossFade("Seljak 1 idle 2");
						npc.animation.wrapMode = WrapMode.Loop;

						quests.ActivateFinishedQuests(4, 3);

						npc.GetComponent<InstantiateCollOnGround>().CreateOnGround();

						TalkWithHero(1);	
					}

					break;

				case "Prizemna kuca 1":

					// Passes (3, 2) on each entry made while all three SkeletonFootman names are
					// gone; there is no other guard, so repeated entries repeat the call.
					if(DidKillAll())
					{
						quests.ActivateFinishedQuests(3, 2);
					}

					break;

				case "Quest":

				// Level 2 exit starts splash 3 as soon as quest 3 is active.
				if(quests.IsActivateQuest(3))
				{
					hud.sScreen.enabled = true;
					hud.sScreen.StartSplash(3);
				}

				break;

				// Plays the raspad clip, spawns the ground object and logs an event on every
				// entry; no flag is checked, so each contact repeats all three.
				case "bureXplode":

					npc.transform.animation.CrossFade("raspad");
					npc.GetComponent<InstantiateCollOnGround>().CreateOnGround();
					FlurryManager.logEvent("L_2_Bure_Eksplodira");

					break;

				// Unity names instantiated copies with a (Clone) suffix, so spawned copies need
				// their own label; the body matches the case above.
				case "bureXplode(Clone)":
					
					npc.transform.animation.CrossFade("raspad");
					npc.GetComponent<InstantiateCollOnGround>().CreateOnGround();
					FlurryManager.logEvent("L_2_Bure_Eksplodira");

					break;
			}

			break;
		case 3:

			switch(npc.name)
			{
				// With the ring and quest 2 unfinished, quest 2 is activated if needed and then
				// finished, the ring is taken, the ground object spawns and dialog 1 runs. Without
				// the ring, the first meeting (quest 2 neither active nor finished) starts quest 2
				// with dialog 0. Example: a hero who picks up Prsten(Clone) before ever talking
				// here reaches the ring branch, which activates quest 2 itself before finishing
				// it.
				case "Villager2":

					if(hero.GetComponent<HeroKeys>().GetRingLvl3())
					{
						if(!quests.IsFinishedQuest(2))
						{
							if(!quests.IsActivateQuest(2))
							{
								quests.ActivateQuest(2);
							}

							npc.animation.CrossFade("Seljak 2 idle 1");
							npc.animation.wrapMode = WrapMode.Loop;
							quests.FinishedQuest(2);

							npc.GetComponent<InstantiateCollOnGround>().CreateOnGround();

							hero.GetComponent<HeroKeys>().SetRingLvl3False();

							TalkWithHero(1);	
						}
					}	
					else if(!quests.IsActivateQuest(2) && !quests.IsFinishedQuest(2))
					{					
						npc.animation.CrossFade("Seljak 2 idle 1");
						npc.animation.wrapMode = WrapMode.Loop;
						quests.ActivateQuest(2);

						TalkWithHero(0);					
					}

				break;

				case "Prsten(Clone)":
					
					// Ring pickup: sets the ring flag, deactivates the clone and shows the
					// localized RING_FOUND notice. A deactivated object no longer takes part in
					// collisions, so this pickup cannot fire twice through the same object.
					hero.GetComponent<HeroKeys>().SetRingToTrue();
				  	npc.SetActive(false);
				  	hud.Notification(LanguageManager.Instance.GetTextValue("RING_FOUND"), 3f);
					FlurryManager.logEvent("L_3_Ring_Found");

					break;

				case "Medical":
					
					// The first visit starts quest 3 with dialog 2. The second check runs in the
					// same call, so if ActivateQuest(3) leaves quest 3 active and the Kamilica
					// item is already carried, quest 3 also finishes on that entry and a second
					// dialog is built and started right after the first.
					if(!quests.IsActivateQuest(3))
					{
						quests.ActivateQuest(3);
						TalkWithHero(2);	
					}

					// Finishing takes the Kamilica item from the hero, spawns the ground object
					// and shows dialog 3.
					if(quests.IsActivateQuest(3) && !quests.IsFinishedQuest(3) && hero.GetComponent<HeroKeys>().GetKamilica())
					{
						quests.FinishedQuest(3);
						npc.GetComponent<InstantiateCollOnGround>().CreateOnGround();

						hero.GetComponent<HeroKeys>().SetKamilicaFalse();

						TalkWithHero(3);	
					}

				break;

				case "Kamilica":

					// Pickup in the same pattern as the ring: set the flag, deactivate the object,
					// show the localized KAMILICA_FOUND notice and log.
					hero.GetComponent<HeroKeys>().SetKamilicaTrue();
				  	npc.SetActive(false);
				  	hud.Notification(LanguageManager.Instance.GetTextValue("KAMILICA_FOUND"),3f);
					FlurryManager.logEvent("L_3_Kamilica_Found");

					break;

				case "Mirtor":

					// The first entry while quest 4 is inactive passes (4, 1), spawns the ground
					// object and shows dialog 4.
					if(!quests.IsActivateQuest(4))
					{
						quests.ActivateFinishedQuests(4,1);

						npc.GetComponent<InstantiateCollOnGround>().CreateOnGround();

						TalkWithHero(4);
					}

				break;

				case "Quest":

				// Level 3 exit after quest 1 finishes: every enemy in the hero's HeroInit list is
				// deactivated, Fight(14) is called on the hero controller, and CallNextLevel is
				// scheduled 3.8 seconds later to start splash 4.
				if(quests.IsFinishedQuest(1))
				{
					// ArrayList holds untyped entries; the foreach casts each one to GameObject,
					// so an element of any other type throws InvalidCastException.
					System.Collections.ArrayList enemiesList = hero.GetComponent<HeroInit>().GetListOfEnemies();
					
					foreach(GameObject go in enemiesList)
					{
						go.SetActive(false);
					}

					hController.Fight(14);	
					// Invoke finds the method by its name string, so renaming CallNextLevel would
					// stop this call without a compile error.
					Invoke("CallNextLevel",3.8f);
				}

				break;

				case "BonusTask":

				// The first entry before quest 5 finishes spawns the reward, finishes quest 5 and
				// logs the bonus event; later entries see quest 5 finished and skip.
				if(!quests.IsFinishedQuest(5))
				{
					npc.GetComponent<InstantiateCollOnGround>().CreateOnGround();
					quests.FinishQuest(5);
					FlurryManager.logEvent("L_3_Bonus_Task");
				}				

				break;
			}

			break;
		case 4:

			switch(npc.name)
			{
				case "Mirtor":

					// While quest 2 is active and unfinished: passes (3, 2), grants
					// QUEST_LEVEL4_EXP and shows dialog 2.
					if(quests.IsActivateQuest(2) && !quests.IsFinishedQuest(2))
					{
						quests.ActivateFinishedQuests(3, 2);
						hero.GetComponent<UnitStatHero>().RegenerateExperience(ExperienceConstants.QUEST_LEVEL4_EXP);

						TalkWithHero(2);							
					}

				break;

				case "Quest":

				// Level 4 exit needs quest 2 finished and the SkeletonGeneral object gone before
				// splash 5 starts.
				if(quests.IsFinishedQuest(2) && DidKillAll())
				{
					hud.sScreen.enabled = true;
					hud.sScreen.StartSplash(5);
				}

				break;
				case "BookTrigger":

				// While quest 1 is active and unfinished, every entry shows dialog 0 and sets
				// inCollision; the flag is set here but not tested.
				if(quests.IsActivateQuest(1) && !quests.IsFinishedQuest(1))
				{
					TalkWithHero(0);
					inCollision = true;
				}

				break;

				case "Stalak":

				// Only before quest 2 is active: shows dialog 1, passes (2, 1), gives the book and
				// unlocks a skill. A YarsPath is created and SetUp is called on it to obtain the
				// id that Skills.UnlockSkill receives.
				if(quests.IsActivateQuest(1) && !quests.IsActivateQuest(2) && !quests.IsFinishedQuest(1))
				{
					TalkWithHero(1);
					quests.ActivateFinishedQuests(2, 1);
					hero.GetComponent<HeroKeys>().SetBookTrue();
					YarsPath yarsPath = new YarsPath();
					yarsPath.SetUp();
					// Camera.main is the camera tagged MainCamera; it must carry the Skills
					// component.
					Camera.main.transform.GetComponent<Skills>().UnlockSkill(yarsPath.GetId());
				}

				break;
			}
			
			
			break;
		case 5:

			switch(npc.name)
			{
				case "Villager2":
					
					// Starts the level 5 chain: passes (2, 1) and shows dialog 0 while quest 1 is
					// active and unfinished.
					if(quests.IsActivateQuest(1) && !quests.IsFinishedQuest(1))
					{
						quests.ActivateFinishedQuests(2, 1);
						TalkWithHero(0);
					}

				break;

				case "Quest":

				// Level 5 exit needs quest 2 finished and an active CaveDoor whose unlocked field
				// is true; it then grants QUEST_LEVEL5_EXP, clears the book and starts splash 6.
				if(quests.IsFinishedQuest(2) && GameObject.Find("CaveDoor").GetComponent<CaveDoor>().unlocked)
				{
					hero.GetComponent<UnitStatHero>().RegenerateExperience(ExperienceConstants.QUEST_LEVEL5_EXP);
					hero.GetComponent<HeroKeys>().SetBookFalse();
					hud.sScreen.enabled = true;
					hud.sScreen.StartSplash(6);
				}

				break;

				case "Footman":

					// While quest 2 is active and any Strelac name is still found, every entry
					// grants FOOTMAN_EXP and shows dialog 3; there is no once-only guard, so each
					// contact repeats the reward.
					if(quests.IsActivateQuest(2) && !DidKillAll())
					{
						hero.GetComponent<UnitStatHero>().RegenerateExperience(ExperienceConstants.FOOTMAN_EXP);
						TalkWithHero(3);
					}

					else if(quests.IsActivateQuest(2) && !quests.IsFinishedQuest(2) && DidKillAll())
					{		
						// Reached once all three Strelac names are gone and quest 2 is unfinished:
						// records the kills in HeroKeys, passes (3, 2) and shows dialog 1.
						hero.GetComponent<HeroKeys>().SetKilledEnemiesTrue();	
						quests.ActivateFinishedQuests(3, 2);
						TalkWithHero(1);
					}

					break;

				case "ork shaman":

					// Spawns the ground object and logs on every entry while quest 5 is
					// unfinished; nothing in this case changes quest 5.
					if(!quests.IsFinishedQuest(5))
					{
						npc.GetComponent<InstantiateCollOnGround>().CreateOnGround();
						FlurryManager.logEvent("L_5_ork_shaman");
					}

					break;		
			}

			break;
		case 6:

			switch(npc.name)
			{
				case "Quest":

					// Level 6 exit starts splash 7 once quest 2 is active.
					if(quests.IsActivateQuest(2))
					{
						hud.sScreen.enabled = true;
						hud.sScreen.StartSplash(7);
					}

				break;

				case "BonusTask":

					// Level 6 bonus task uses quest 3: the first entry before it finishes spawns
					// the reward, finishes it and logs.
					if(!quests.IsFinishedQuest(3))
					{
						npc.GetComponent<InstantiateCollOnGround>().CreateOnGround();
						quests.FinishQuest(3);
						FlurryManager.logEvent("L_6_Bonus_Task");
					}				

					break;

				case "Map":

					// While quest 4 is active and unfinished: shows dialog 0, finishes quest 4,
					// reveals the map and destroys the map object. Destroy takes effect at the end
					// of the frame, after TalkWithHero has already passed the object to the dialog
					// coroutine.
					if(quests.IsActivateQuest(4) && !quests.IsFinishedQuest(4))
					{
						TalkWithHero(0);
						quests.FinishQuest(4);
						hud.UnhideMap();
						Destroy(npc.gameObject);
					}

				break;
			}

			break;
		case 7:
			
			switch(npc.name)
			{

				case "Quest":

				// Level 7 exit after quest 1 finishes: clears the book and starts splash 8.
				if(quests.IsFinishedQuest(1))
				{
					hero.GetComponent<HeroKeys>().SetBookFalse();
					hud.sScreen.enabled = true;
					hud.sScreen.StartSplash(8);
				}

				break;

				case "OrkRatnikNpc":

					// The first entry while quest 1 is active and unfinished shows dialog 0;
					// inCollision keeps it from repeating within the same contact.
					if(quests.IsActivateQuest(1) && !quests.IsFinishedQuest(1) && !inCollision)
					{
						inCollision = true;
						TalkWithHero(0);
					}
					if(quests.IsFinishedQuest(3) && !quests.IsFinishedQuest(3))
					{
						TalkWithHero(5);
					}
					break;

				case "OrkGeneral2":

					// Needs quest 2 finished, an unhandled contact and hud.attackB set before
					// dialog 3 runs.
					if(quests.IsFinishedQuest(2) && !inCollision && hud.attackB != null)
					{
						inCollision = true;
						TalkWithHero(3);
					}

					break;

				case "OrkGeneralGrad":

					// Shows dialog 4 on the first entry only, with no quest condition.
					if(!inCollision)
					{
						inCollision = true;
						TalkWithHero(4);
					}

				break;

				case "Poluga":

					// While quest 4 is active and unfinished: plays Take 001 once, finishes quest
					// 4, shows the localized gate notice with 2f as its second argument, and logs.
					if(quests.IsActivateQuest(4) && !quests.IsFinishedQuest(4))
					{
						npc.animation.Play("Take 001");
						npc.animation.wrapMode = WrapMode.Once;
						quests.FinishedQuest(4);
						hud.Notification(LanguageManager.Instance.GetTextValue("nf_gate_is_unlocked"), 2f);
						FlurryManager.logEvent("L_7_Gate_Is_Unlocked");
					}

					break;

				case "OpenGateCollision":

					// Before quests 3 and 4 are active and before quest 1 finishes, the first
					// entry shows dialog 2 and calls OpenGateAnimation(true). After quest 4
					// finishes, every entry calls OpenGateAnimation(false).
					if(!quests.IsActivateQuest(4) && !quests.IsActivateQuest(3) && !quests.IsFinishedQuest(1))
					{
						if(!inCollision)
						{
							TalkWithHero(2);
							npc.GetComponent<OpenGate>().OpenGateAnimation(true);
							inCollision = true;
						}
					}
					else if(quests.IsFinishedQuest(4))
					{
						npc.GetComponent<OpenGate>().OpenGateAnimation(false);
					}

				break;

				case "Ograda1":

					// The first entry before quest 2 starts shows dialog 1 and activates quest 2.
					// After quest 2 finishes, each entry spawns the vatra kamin 1 prefab at this
					// object and destroys both the spawn and this object 2 seconds later, so more
					// spawns can appear until the object is gone.
					if(!quests.IsActivateQuest(2) && !quests.IsFinishedQuest(2))
					{
						TalkWithHero(1);
						quests.ActivateQuest(2);
					}
					else if(quests.IsFinishedQuest(2))
					{
						// Resources.Load reads by path inside a Resources folder, without the file
						// extension; a missing asset returns null, and the cast and Instantiate
						// would then fail.
						GameObject go = (GameObject)Resources.Load("Prefabs/vatra kamin 1");
						GameObject go1 = (GameObject)Instantiate(go,npc.transform.position,Quaternion.identity);
						Destroy(go1.gameObject,2);
						Destroy(npc.gameObject,2);
					}

				break;

				case "OgreShovelQuest":

				// Calls FinishedQuest(3) on every entry while quest 3 is active.
				if(quests.IsActivateQuest(3))
				{
					quests.FinishedQuest(3);
				}

				break;
				// Both gate names share one body. Once quest 1 is finished and neither quest 3 nor
				// quest 4 is active, it activates quests 4 and 3 and shows dialog 5; the guard
				// requires both to be inactive, so it does not fire while either is active.
				case "Gate1":
				case "Gate kontra 1":

				if(!quests.IsActivateQuest(4) && !quests.IsActivateQuest(3) && quests.IsFinishedQuest(1))
				{
					quests.ActivateQuest(4);
					quests.ActivateQuest(3);
					TalkWithHero(5);
				}

				break;
			}

			break;

		case 8:
			
			switch(npc.name)
			{
				case "Quest":

					// Level 8 exit needs quest 8 finished and both OrkGeneral names gone before
					// splash 9 starts.
					if(quests.IsFinishedQuest(8) && DidKillAll())
					{
						hud.sScreen.enabled = true;
						hud.sScreen.StartSplash(9);
					}

				break;

				case "Knjiga":
					
					// Gives the book and logs once; later entries see GetBook true and skip.
					if(!hero.GetComponent<HeroKeys>().GetBook())
					{
						hero.GetComponent<HeroKeys>().SetBookTrue();
						FlurryManager.logEvent("L_8_Knjiga");
					}

					break;

				case "FootmanDonjiGrad":

					// Opens the level's side quests: while quest 1 is active and unfinished it
					// passes (2, 1), activates quests 3 and 4 and shows dialog 0. Quests 2, 3 and
					// 4 then run in parallel, and the cases that finish them open quest 5 only
					// when the other two are already done.
					if(quests.IsActivateQuest(1) && !quests.IsFinishedQuest(1))
					{
						quests.ActivateFinishedQuests(2, 1);
						quests.ActivateQuest(3);
						quests.ActivateQuest(4);
						TalkWithHero(0);
					}

				break;		

				case "PotrebnaVojska": 

					// Hint for quest 2, shown as dialog 1 once per contact through the inCollision
					// guard.
					if(quests.IsActivateQuest(2) && !quests.IsFinishedQuest(2) && !inCollision)
					{
						inCollision = true;
						TalkWithHero(1);
					}

					break;

					case "PotrebnaVojskaKraj": 						
					
					// VojnickaZeljaNasao renames the PotrebnaVojska object to this name, so that
					// object's next contact lands here. While quest 2 is active and unfinished
					// this finishes quest 2, opens quest 5 if quests 3 and 4 are already finished,
					// shows dialog 17 and spawns. Example: with 3 and 4 done, quest 5 opens here;
					// with only 3 done, it opens later when Lopovi finishes 4.
					if(quests.IsActivateQuest(2) && !quests.IsFinishedQuest(2))
					{
						quests.FinishedQuest(2);
						if(quests.IsFinishedQuest(4) && quests.IsFinishedQuest(3))
						{
							quests.ActivateQuest(5);
						}
						TalkWithHero(17);
						npc.GetComponent<InstantiateCollOnGround>().CreateOnGround();
					}

				break;

				case "VojnickaZelja": 

				// Hint for quest 2, shown as dialog 3 once per contact.
				if(quests.IsActivateQuest(2) && !quests.IsFinishedQuest(2) && !inCollision)
				{
					inCollision = true;
					TalkWithHero(3);
				}

				break;

				case "VojnickaZeljaNasao":

				// While quest 2 is active and unfinished, renames PotrebnaVojska, if it is found,
				// so its next contact runs the PotrebnaVojskaKraj case. If the flag came in true,
				// it is cleared and dialog 5 shows; if it came in false, nothing is said.
				if(quests.IsActivateQuest(2) && !quests.IsFinishedQuest(2) )
				{
					GameObject go = GameObject.Find("PotrebnaVojska");
					if(go != null)
					{
						go.name = "PotrebnaVojskaKraj";
					}

					if(inCollision == true)
					{
						inCollision = false;
						TalkWithHero(5);
					}

				}

				break;		

				case "ZalihePriKraju":

				// Hint for quest 3, shown as dialog 2 once per contact; the Gorna case later
				// renames this object to ZaliheNasao.
				if(quests.IsActivateQuest(3) && !quests.IsFinishedQuest(3) && !inCollision)
				{
					inCollision = true;
					TalkWithHero(2);
				}

				break;

				case "ZaliheNasao":

				// Finishes quest 3 with dialog 8 and a spawn, opening quest 5 if quests 2 and 4
				// are already finished.
				if(quests.IsActivateQuest(3) && !quests.IsFinishedQuest(3))
				{
					quests.FinishQuest(3);
					if(quests.IsFinishedQuest(2) && quests.IsFinishedQuest(4))
					{
						quests.ActivateQuest(5);
					}
					TalkWithHero(8);
					npc.GetComponent<InstantiateCollOnGround>().CreateOnGround();
				}

				break;

				case "PronadjiLopove":

				// Hint for quest 4, shown as dialog 4 once per contact.
				if(quests.IsActivateQuest(4) && !quests.IsFinishedQuest(4) && !inCollision)
				{
					inCollision = true;
					TalkWithHero(4);
				}

				break;

				case "Lopovi":

				// Finishes quest 4 with dialog 9, opening quest 5 if quests 2 and 3 are already
				// finished; this case spawns nothing.
				if(quests.IsActivateQuest(4) && !quests.IsFinishedQuest(4))
				{
					quests.FinishedQuest(4);
					if(quests.IsFinishedQuest(2) && quests.IsFinishedQuest(3))
					{
						quests.ActivateQuest(5);
					}
					TalkWithHero(9);
				}

				break;			

				case "UkradeniPredmet":

				// After quest 4 finishes and while quest 5 does not, the first entry of a contact
				// spawns the ground object and shows dialog 7.
				if(quests.IsFinishedQuest(4) && !quests.IsFinishedQuest(5) && !inCollision)
				{
					inCollision = true;
					npc.GetComponent<InstantiateCollOnGround>().CreateOnGround();
					TalkWithHero(7);
				}

				break;

				case "Gorna":
					
					// While quest 3 is active and quest 5 unfinished, the first entry renames
					// ZalihePriKraju to ZaliheNasao and shows dialog 16. If that object is already
					// renamed or inactive, nothing happens and the flag stays as passed in.
					if(quests.IsActivateQuest(3) && !quests.IsFinishedQuest(5) && !inCollision)
					{
						GameObject go = GameObject.Find("ZalihePriKraju");
						if(go != null)
						{
							go.name = "ZaliheNasao";
							inCollision = true;
							TalkWithHero(16);
						}
					}

					break;

				case "UkradenoZlato":

					// Same shape as UkradeniPredmet, with dialog 18.
					if(quests.IsFinishedQuest(4) && !quests.IsFinishedQuest(5) && !inCollision)
					{
						inCollision = true;
						npc.GetComponent<InstantiateCollOnGround>().CreateOnGround();
						TalkWithHero(18);
					}

					break;

				case "FootmanGornjiGrad":

					// With quests 2, 3 and 4 all finished, the first entry that finds
					// VrataGornjiGrad calls Open(false) on it, passes (6, 5) and activates quest
					// 7; quests 6 and 7 are then handled by KraljuNiTraga and OPelrerelu. Until
					// all three are finished, every entry calls Open(true) when the gate exists
					// and shows dialog 10, with no once-only guard.
					if(quests.IsFinishedQuest(2) && quests.IsFinishedQuest(3) && quests.IsFinishedQuest(4))
					{
						if(!inCollision)
						{
							GameObject go = GameObject.Find("VrataGornjiGrad");
							if(go != null)
							{
								go.GetComponent<OpenGate8>().Open(false);
								inCollision = true;
								quests.ActivateFinishedQuests(6,5);
								quests.ActivateQuest(7);
							}
						}
					}
					else
					{
						GameObject go = GameObject.Find("VrataGornjiGrad");
						if(go != null)
						{
							go.GetComponent<OpenGate8>().Open(true);
						}
						TalkWithHero(10);
					}

					break;

				case "KraljuNiTraga":

				// With the book, this shows dialog 15, finishes quest 6, activates quest 8 if
				// quest 7 is already finished, and spawns. Without the book, the first entry of a
				// contact shows dialog 11. Example: if OPelrerelu finished 7 first, finishing 6
				// here opens quest 8.
				if(quests.IsActivateQuest(6) && !quests.IsFinishedQuest(6))
				{
					if(hero.GetComponent<HeroKeys>().GetBook())
					{
						TalkWithHero(15);
						quests.FinishQuest(6);
						if(quests.IsFinishedQuest(7))
						{
							quests.ActivateQuest(8);
						}
						npc.GetComponent<InstantiateCollOnGround>().CreateOnGround();
					}
					else if(!inCollision)
					{
						inCollision = true;
						TalkWithHero(11);
					}
				}

				break;

				case "OPelrerelu":

				// Mirror of KraljuNiTraga for quest 7 with dialogs 13 and 12; whichever of quests
				// 6 and 7 finishes second activates quest 8.
				if(quests.IsActivateQuest(7) && !quests.IsFinishedQuest(7))
				{
					if(hero.GetComponent<HeroKeys>().GetBook())
					{						
						TalkWithHero(13);
						quests.FinishQuest(7);
						if(quests.IsFinishedQuest(6))
						{
							quests.ActivateQuest(8);
						}
						npc.GetComponent<InstantiateCollOnGround>().CreateOnGround();
					}
					else if(!inCollision)
					{
						inCollision = true;
						TalkWithHero(12);
					}
				}

				break;


				case "KakoPobeditiVharaga":

				// While quest 8 is active and unfinished: passes (9, 8), deactivates UlaznaVrata
				// if it is found, shows dialog 14 and spawns. Once deactivated, UlaznaVrata can no
				// longer be found by GameObject.Find.
				if(quests.IsActivateQuest(8) && !quests.IsFinishedQuest(8))
				{
					quests.ActivateFinishedQuests(9, 8);
					GameObject go = GameObject.Find("UlaznaVrata");
					if(go != null)
					{
						go.SetActive(false);
					}
					TalkWithHero(14);
					npc.GetComponent<InstantiateCollOnGround>().CreateOnGround();
				}

				break;	

				case "Bunar":

					// Has no quest guard. It plays clips on the Tocak and vrc prazan children,
					// spawns through the spawner on Tocak, clears the root's tag, and destroys the
					// root's CurCollect and Tocak's NPCCollision components. It needs children
					// with those exact names, since FindChild returns null otherwise.
					npc.transform.FindChild("Tocak").animation.Play("bunar-VadiVrc");
					npc.transform.FindChild("vrc prazan").animation.Play("podizanjeKanteUBunaru");
					npc.transform.FindChild("Tocak").GetComponent<InstantiateCollOnGround>().CreateOnGround();
					npc.transform.root.tag = "Untagged";
					// DestroyObject is the older name for Destroy; like Destroy it removes the
					// component at the end of the frame.
					DestroyObject(npc.transform.root.GetComponent<CurCollect>());
					DestroyObject(npc.transform.FindChild("Tocak").GetComponent<NPCCollision>());

				break;	
			}

			break;

		case 9:

			switch(npc.name)
			{
				case "Kovac":
					
					// While quest 1 is active and unfinished: loops the talking idle, finishes
					// quest 1, activates quest 3 and shows dialog 1.
					if(quests.IsActivateQuest(1) && !quests.IsFinishedQuest(1))
					{
						npc.animation.CrossFade("Idle pricanje");
						npc.animation.wrapMode = WrapMode.Loop;
						quests.FinishQuest(1);
						quests.ActivateQuest(3);
						TalkWithHero(1);
					}

				break;

				case "Quest":

				// Level 9 exit starts splash 10 after quest 3 finishes.
				if(quests.IsFinishedQuest(3))
				{
					hud.sScreen.enabled = true;
					hud.sScreen.StartSplash(10);
				}

				break;		

				case "MetalGate":

					// The first entry activates quest 2 with dialog 3; once quest 2 is both active
					// and finished, each entry plays OldGate-Open.
					if(!quests.IsActivateQuest(2))
					{
						quests.ActivateQuest(2);

						TalkWithHero(3);
					}
					else if(quests.IsActivateQuest(2) && quests.IsFinishedQuest(2))
					{
						npc.animation.Play("OldGate-Open");						
					}

				break;
				case "specialWeapon":

				// While quest 2 is active and unfinished: enables the first Behaviour component
				// that GetComponent returns for the object, destroys the object after 1.5 seconds,
				// grants BONUS150_EXP, finishes quest 2 and shows the SPECIAL_WEAPON_L9 notice.
				if(quests.IsActivateQuest(2) && !quests.IsFinishedQuest(2))
				{
					npc.GetComponent<Behaviour>().enabled = true;
					Destroy(npc,1.5f);
					hero.GetComponent<UnitStatHero>().RegenerateExperience(ExperienceConstants.BONUS150_EXP);
					quests.FinishedQuest(2);
					hud.Notification(LanguageManager.Instance.GetTextValue("SPECIAL_WEAPON_L9"), 3f);
				}

				break;

				case "SkeletonGeneral":

					// First entry with hud.attackB set: marks the contact, renames the object to
					// neprijatelj so this case no longer matches it, then shows dialog 0.
					if(!inCollision && hud.attackB != null)
					{
						inCollision = true;
						npc.name = "neprijatelj";
						TalkWithHero(0);
					}

				break;

				case "Ogr":

					// First entry of a contact with hud.attackB set shows dialog 2.
					if(!inCollision && hud.attackB != null)
					{
						inCollision = true;
						TalkWithHero(2);
					}

				break;

				case "SkeletonGeneral1":

					// No guard: every entry shows dialog 4 and passes (4, 3) again.
					TalkWithHero(4);
					quests.ActivateFinishedQuests(4,3);
					
				break;

			}

			break;

		case 10:

			switch(npc.name)
			{
				case "SkeletMap":

					// While quest 1 is active and unfinished: finishes it, reveals the map, shows
					// the localized map notice and activates quest 2.
					if(quests.IsActivateQuest(1) && !quests.IsFinishedQuest(1))
					{
						quests.FinishQuest(1);
						hud.UnhideMap();
						hud.Notification(LanguageManager.Instance.GetTextValue("nf_map_is_found"), 2f);
						quests.ActivateQuest(2);
					}

				break;

				case "Ork":
					
					// No quest guard; renaming the object to neprijatelj makes later contacts miss
					// this case, so dialog 0 plays once per Ork object.
					npc.animation.CrossFade("idle");
					npc.animation.wrapMode = WrapMode.Loop;
					npc.name = "neprijatelj";					
					TalkWithHero(0);

				break;

				case "Armory":
					
					// Finishes quest 2 with a notice; DwarfNpc then accepts quest 3.
					if(quests.IsActivateQuest(2) && !quests.IsFinishedQuest(2))
					{
						quests.FinishQuest(2);
						hud.Notification(LanguageManager.Instance.GetTextValue("nf_armory"), 3f);
					}
				break;

				case "DwarfNpc":

					// After quest 2 finishes and before quest 3 is active: dialog 1, then quest 3
					// starts.
					if(quests.IsFinishedQuest(2) && !quests.IsActivateQuest(3))
					{
						TalkWithHero(1);
						quests.ActivateQuest(3);
					}

				break;

				case "Prisoner":

					// Finishes quest 3, activates quest 4 and shows dialog 2.
					if(quests.IsActivateQuest(3) && !quests.IsFinishedQuest(3))
					{
						quests.FinishQuest(3);
						quests.ActivateQuest(4);
						TalkWithHero(2);
					}

				break;

				case "DwarfNpcTunel":
				
					// Repeats dialog index 4 on every entry, with no condition.
					TalkWithHero(4);

				break;

				case "Quest":

				// Final exit once quest 5 finishes: the main camera's SplashEnd starts the ending
				// and the End_Game event is logged.
				if(quests.IsFinishedQuest(5))
				{
					Camera.main.GetComponent<SplashEnd>().StartEndSplash();
					FlurryManager.logEvent("End_Game");
				}

				break;
			}

			break;
			
		case 11:

			// Level 11 has only the Quest trigger, tested with a plain if, and ends the game with
			// no quest condition.
			if(npc.name == "Quest") 			
			{
				Camera.main.transform.GetComponent<SplashEnd>().StartEndSplash();
				FlurryManager.logEvent("End_Game");
			}

			break;
		}

		// The caller gets the flag as this call left it; cases that never touch it return the
		// value passed in.
		return inCollision;
	}

	public void OnExit()
	{
		
	}

	/// <summary>
	/// Target of the delayed Invoke from the level 3 Quest case; enables the splash component and
	/// then starts splash 4.
	/// </summary>
	void CallNextLevel()
	{
		hud.sScreen.enabled = true;
		hud.sScreen.StartSplash(4);
	}

	/// <summary>
	/// Builds one conversation and starts it. It puts the hero into talking mode, replaces the
	/// list, and appends (speaker, text) pairs by level and index in display order; the text comes
	/// from LanguageManager by key, and each dialog logs its own event. The quest parameter is a
	/// dialog index within the level, not a quest number: on level 1, index 4 selects the l1d5
	/// lines. A level or index with no case, such as level 0 or 11, still starts the coroutine,
	/// with an empty list.
	/// </summary>
	public void TalkWithHero(int quest)
	{
		// Set before any lines are built, so talking mode is entered even when the chosen case
		// adds nothing.
		hController.TalkWithNPC(true);

		// A new list on each call means a ShowDialog coroutine that is already running keeps its
		// own list when another conversation starts.
		npcHeroListKVP = new List<KeyValuePair<string, string>>();
		constants constForDialog = new constants();

		
		// Each pair's key is a speaker label and its value the localized text, fetched by a key
		// built as level, dialog, line and speaker. Speaker labels are free text and need not
		// match the scene object names OnEnter switches on.
		switch(level)
		{
		// Level 1 dialogs 0 and 2 come from Kovac, 1 from SkeletonGeneral-NPC, 3 from the Shrine,
		// and 4 and 5 from Seljanka.
		case 1:

			switch(quest)
			{
				case 0: //l1d1

				FlurryManager.logEvent("Dialog: l1d1");

					KeyValuePair<string, string> kvpair8 = new KeyValuePair<string, string>("Kovac", LanguageManager.Instance.GetTextValue("l1_d1_line1_Kovac"));
					npcHeroListKVP.Add(kvpair8);

					KeyValuePair<string, string> kvpair9 = new KeyValuePair<string, string>("Kovac", LanguageManager.Instance.GetTextValue("l1_d1_line2_Kovac"));
					npcHeroListKVP.Add(kvpair9);

					KeyValuePair<string, string> kvpair10 = new KeyValuePair<string, string>("Kovac", LanguageManager.Instance.GetTextValue("l1_d1_line3_Kovac"));
					npcHeroListKVP.Add(kvpair10);

					KeyValuePair<string, string> kvpair11 = new KeyValuePair<string, string>("Kovac", LanguageManager.Instance.GetTextValue("l1_d1_line4_Kovac"));
					npcHeroListKVP.Add(kvpair11);

					KeyValuePair<string, string> kvpair12 = new KeyValuePair<string, string>("Kovac", LanguageManager.Instance.GetTextValue("l1_d1_line5_Kovac"));
					npcHeroListKVP.Add(kvpair12);

					KeyValuePair<string, string> kvpair13 = new KeyValuePair<string, string>("Kovac", LanguageManager.Instance.GetTextValue("l1_d1_line6_Kovac"));
					npcHeroListKVP.Add(kvpair13);

					KeyValuePair<string, string> kvpair14 = new KeyValuePair<string, string>("Kovac", LanguageManager.Instance.GetTextValue("l1_d1_line7_Kovac"));
					npcHeroListKVP.Add(kvpair14);

					KeyValuePair<string, string> kvpair15 = new KeyValuePair<string, string>("Kovac", LanguageManager.Instance.GetTextValue("l1_d1_line8_Kovac"));
					npcHeroListKVP.Add(kvpair15);

					KeyValuePair<string, string> kvpair18 = new KeyValuePair<string, string>("Kovac", LanguageManager.Instance.GetTextValue("l1_d1_line10_Kovac"));
					npcHeroListKVP.Add(kvpair18);
									
					KeyValuePair<string, string> kvpair20 = new KeyValuePair<string, string>("Kovac", LanguageManager.Instance.GetTextValue("l1_d1_line11_Kovac"));
					npcHeroListKVP.Add(kvpair20);

					break;

				case 1: //l1d2

				FlurryManager.logEvent("Dialog: l1d2");

					KeyValuePair<string, string> kvpair21 = new KeyValuePair<string, string>("General", LanguageManager.Instance.GetTextValue("l1_d2_line1_General"));
					npcHeroListKVP.Add(kvpair21);

					break;

				case 2: //l1d3

				FlurryManager.logEvent("Dialog: l1d3");

					KeyValuePair<string, string> kvpair27 = new KeyValuePair<string, string>("Hero", LanguageManager.Instance.GetTextValue("l1_d3_line1_Hero"));
					npcHeroListKVP.Add(kvpair27);

					KeyValuePair<string, string> kvpair28 = new KeyValuePair<string, string>("Kovac", LanguageManager.Instance.GetTextValue("l1_d3_line2_Kovac"));
					npcHeroListKVP.Add(kvpair28);

					KeyValuePair<string, string> kvpair29 = new KeyValuePair<string, string>("Kovac", LanguageManager.Instance.GetTextValue("l1_d3_line3_Kovac"));
					npcHeroListKVP.Add(kvpair29);

					KeyValuePair<string, string> kvpair30 = new KeyValuePair<string, string>("Hero", LanguageManager.Instance.GetTextValue("l1_d3_line4_Hero"));
					npcHeroListKVP.Add(kvpair30);

					KeyValuePair<string, string> kvpair31 = new KeyValuePair<string, string>("Kovac", LanguageManager.Instance.GetTextValue("l1_d3_line5_Kovac"));
					npcHeroListKVP.Add(kvpair31);

					KeyValuePair<string, string> kvpair32 = new KeyValuePair<string, string>("Kovac", LanguageManager.Instance.GetTextValue("l1_d3_line6_Kovac"));
					npcHeroListKVP.Add(kvpair32);

					break;

				case 3: //l1d4

				FlurryManager.logEvent("Dialog: l1d4");

					KeyValuePair<string, string> kvpair35 = new KeyValuePair<string, string>("Hero", LanguageManager.Instance.GetTextValue("l1_d4_line1_Hero"));
					npcHeroListKVP.Add(kvpair35);

					break;	

				case 4: //l1d5

				FlurryManager.logEvent("Dialog: l1d5");

					KeyValuePair<string, string> kvpair38 = new KeyValuePair<string, string>("Seljanka", LanguageManager.Instance.GetTextValue("l1_d5_line1_Seljanka"));
					npcHeroListKVP.Add(kvpair38);				

					KeyValuePair<string, string> kvpair39 = new KeyValuePair<string, string>("Seljanka", LanguageManager.Instance.GetTextValue("l1_d5_line2_Seljanka"));
					npcHeroListKVP.Add(kvpair39);

					KeyValuePair<string, string> kvpair40 = new KeyValuePair<string, string>("Seljanka", LanguageManager.Instance.GetTextValue("l1_d5_line3_Seljanka"));
					npcHeroListKVP.Add(kvpair40);

					break;

				case 5: //l1d6

				FlurryManager.logEvent("Dialog: l1d6");

					KeyValuePair<string, string> kvpair41 = new KeyValuePair<string, string>("Seljanka", LanguageManager.Instance.GetTextValue("l1_d6_line1_Seljanka"));
					npcHeroListKVP.Add(kvpair41);

					break;	
			}

			break;

		// Both level 2 dialogs are requested by the Villager case: 0 on the first meeting and 1
		// after the SkeletonFootman enemies are gone.
		case 2:

			switch(quest)
			{
				case 0: //l2d1

				FlurryManager.logEvent("Dialog: l21d1");

					KeyValuePair<string, string> kvpair42 = new KeyValuePair<string, string>("Vendor", LanguageManager.Instance.GetTextValue("l2_d1_line1_Vendor"));
					npcHeroListKVP.Add(kvpair42);

					KeyValuePair<string, string> kvpair43 = new KeyValuePair<string, string>("Vendor", LanguageManager.Instance.GetTextValue("l2_d1_line2_Vendor"));
					npcHeroListKVP.Add(kvpair43);

					KeyValuePair<string, string> kvpair44 = new KeyValuePair<string, string>("Vendor", LanguageManager.Instance.GetTextValue("l2_d1_line3_Vendor"));
					npcHeroListKVP.Add(kvpair44);

					KeyValuePair<string, string> kvpair45 = new KeyValuePair<string, string>("Vendor", LanguageManager.Instance.GetTextValue("l2_d1_line4_Vendor"));
					npcHeroListKVP.Add(kvpair45);

					KeyValuePair<string, string> kvpair46 = new KeyValuePair<string, string>("Vendor", LanguageManager.Instance.GetTextValue("l2_d1_line5_Vendor"));
					npcHeroListKVP.Add(kvpair46);

					break;			

				case 1: //l2d2

				FlurryManager.logEvent("Dialog: l2d2");

					KeyValuePair<string, string> kvpair47 = new KeyValuePair<string, string>("Hero", LanguageManager.Instance.GetTextValue("l2_d2_line1_Hero"));
					npcHeroListKVP.Add(kvpair47);

					KeyValuePair<string, string> kvpair48 = new KeyValuePair<string, string>("Vendor", LanguageManager.Instance.GetTextValue("l2_d2_line2_Vendor"));
					npcHeroListKVP.Add(kvpair48);

					KeyValuePair<string, string> kvpair49 = new KeyValuePair<string, string>("Hero", LanguageManager.Instance.GetTextValue("l2_d2_line3_Hero"));
					npcHeroListKVP.Add(kvpair49);

					break;
			}

			break;

		// Level 3 indexes 0 and 1 come from Villager2, 2 and 3 from Medical, and 4 from Mirtor.
		case 3:

			switch(quest)
			{
				case 0: //l3d1

				FlurryManager.logEvent("Dialog: l3d1");

					KeyValuePair<string, string> kvpair50 = new KeyValuePair<string, string>("Villager", LanguageManager.Instance.GetTextValue("l3_d1_line1_Villager"));
					npcHeroListKVP.Add(kvpair50);

					KeyValuePair<string, string> kvpair51 = new KeyValuePair<string, string>("Hero", LanguageManager.Instance.GetTextValue("l3_d1_line2_Hero"));
					npcHeroListKVP.Add(kvpair51);

					KeyValuePair<string, string> kvpair52 = new KeyValuePair<string, string>("Villager", LanguageManager.Instance.GetTextValue("l3_d1_line3_Villager"));
					npcHeroListKVP.Add(kvpair52);

					KeyValuePair<string, string> kvpair53 = new KeyValuePair<string, string>("Hero", LanguageManager.Instance.GetTextValue("l3_d1_line4_Hero"));
					npcHeroListKVP.Add(kvpair53);

					break;

				case 1: //l3d2

				FlurryManager.logEvent("Dialog: l3d2");

					KeyValuePair<string, string> kvpair54 = new KeyValuePair<string, string>("Villager", LanguageManager.Instance.GetTextValue("l3_d2_line1_Villager"));
					npcHeroListKVP.Add(kvpair54);

					break;

				case 2: //l3d3

				FlurryManager.logEvent("Dialog: l3d3");

					KeyValuePair<string, string> kvpair55 = new KeyValuePair<string, string>("Medical", LanguageManager.Instance.GetTextValue("l3_d3_line1_Medical"));
					npcHeroListKVP.Add(kvpair55);

					KeyValuePair<string, string> kvpair56 = new KeyValuePair<string, string>("Hero", LanguageManager.Instance.GetTextValue("l3_d3_line2_Hero"));
					npcHeroListKVP.Add(kvpair56);

					KeyValuePair<string, string> kvpair57 = new KeyValuePair<string, string>("Medical", LanguageManager.Instance.GetTextValue("l3_d3_line3_Medical"));
					npcHeroListKVP.Add(kvpair57);

					KeyValuePair<string, string> kvpair58 = new KeyValuePair<string, string>("Medical", LanguageManager.Instance.GetTextValue("l3_d3_line4_Medical"));
					npcHeroListKVP.Add(kvpair58);

					break;


				case 3: //l3d4

				FlurryManager.logEvent("Dialog: l3d4");

					KeyValuePair<string, string> kvpair59 = new KeyValuePair<string, string>("Medical", LanguageManager.Instance.GetTextValue("l3_d4_line1_Medical"));
					npcHeroListKVP.Add(kvpair59);

					break;

				case 4: //l3d5

				FlurryManager.logEvent("Dialog: l3d5");

					KeyValuePair<string, string> kvpair60 = new KeyValuePair<string, string>("Hero", LanguageManager.Instance.GetTextValue("l3_d5_line1_Hero"));
					npcHeroListKVP.Add(kvpair60);

					KeyValuePair<string, string> kvpair61 = new KeyValuePair<string, string>("Mirtor", LanguageManager.Instance.GetTextValue("l3_d5_line2_Mirtor"));
					npcHeroListKVP.Add(kvpair61);

					KeyValuePair<string, string> kvpair62 = new KeyValuePair<string, string>("Hero", LanguageManager.Instance.GetTextValue("l3_d5_line3_Hero"));
					npcHeroListKVP.Add(kvpair62);

					KeyValuePair<string, string> kvpair63 = new KeyValuePair<string, string>("Mirtor", LanguageManager.Instance.GetTextValue("l3_d5_line4_Mirtor"));
					npcHeroListKVP.Add(kvpair63);

					KeyValuePair<string, string> kvpair64 = new KeyValuePair<string, string>("Mirtor", LanguageManager.Instance.GetTextValue("l3_d5_line5_Mirtor"));
					npcHeroListKVP.Add(kvpair64);

					KeyValuePair<string, string> kvpair65 = new KeyValuePair<string, string>("Mirtor", LanguageManager.Instance.GetTextValue("l3_d5_line6_Mirtor"));
					npcHeroListKVP.Add(kvpair65);

					break;

				case 5: //l3d6

				FlurryManager.logEvent("Dialog: l3d6");

					KeyValuePair<string, string> kvpair67 = new KeyValuePair<string, string>("Hero", LanguageManager.Instance.GetTextValue("l3_d6_line1_Hero"));
					npcHeroListKVP.Add(kvpair67);

					KeyValuePair<string, string> kvpair68 = new KeyValuePair<string, string>("Medical", LanguageManager.Instance.GetTextValue("l3_d6_line2_Medical"));
					npcHeroListKVP.Add(kvpair68);

					break;

				case 6: //l3d7

				FlurryManager.logEvent("Dialog: l3d7");

					KeyValuePair<string, string> kvpair69 = new KeyValuePair<string, string>("Hero", LanguageManager.Instance.GetTextValue("l3_d7_line1_Hero"));
					npcHeroListKVP.Add(kvpair69);

					KeyValuePair<string, string> kvpair70 = new KeyValuePair<string, string>("Kovac", LanguageManager.Instance.GetTextValue("l3_d7_line2_Kovac"));
					npcHeroListKVP.Add(kvpair70);

					break;				
			}

			break;

		// Level 4 index 0 comes from BookTrigger, 1 from Stalak and 2 from Mirtor; the first two
		// are monologues spoken only by Hero.
		case 4:

			switch(quest)

			{
				case 0: //l4d1

				FlurryManager.logEvent("Dialog: l4d1");

					KeyValuePair<string, string> kvpair71 = new KeyValuePair<string, string>("Hero", LanguageManager.Instance.GetTextValue("l4_d1_line1_Hero"));
					npcHeroListKVP.Add(kvpair71);

					KeyValuePair<string, string> kvpair72 = new KeyValuePair<string, string>("Hero", LanguageManager.Instance.GetTextValue("l4_d1_line2_Hero"));
					npcHeroListKVP.Add(kvpair72);

					KeyValuePair<string, string> kvpair73 = new KeyValuePair<string, string>("Hero", LanguageManager.Instance.GetTextValue("l4_d1_line3_Hero"));
					npcHeroListKVP.Add(kvpair73);

					KeyValuePair<string, string> kvpair74 = new KeyValuePair<string, string>("Hero", LanguageManager.Instance.GetTextValue("l4_d1_line4_Hero"));
					npcHeroListKVP.Add(kvpair74);

					break;

				case 1: //l4d2

				FlurryManager.logEvent("Dialog: l4d2");

					KeyValuePair<string, string> kvpair77 = new KeyValuePair<string, string>("Hero", LanguageManager.Instance.GetTextValue("l4_d2_line1_Hero"));
					npcHeroListKVP.Add(kvpair77);

					KeyValuePair<string, string> kvpair78 = new KeyValuePair<string, string>("Hero", LanguageManager.Instance.GetTextValue("l4_d2_line2_Hero"));
					npcHeroListKVP.Add(kvpair78);

					KeyValuePair<string, string> kvpair79 = new KeyValuePair<string, string>("Hero", LanguageManager.Instance.GetTextValue("l4_d2_line3_Hero"));
					npcHeroListKVP.Add(kvpair79);

					KeyValuePair<string, string> kvpair80 = new KeyValuePair<string, string>("Hero", LanguageManager.Instance.GetTextValue("l4_d2_line4_Hero"));
					npcHeroListKVP.Add(kvpair80);

					break;

				case 2: //l4d3

				FlurryManager.logEvent("Dialog: l4d3");
				KeyValuePair<string, string> kvpair85 = new KeyValuePair<string, string>("Hero", LanguageManager.Instance.GetTextValue("l4_d3_line1_Hero"));
					npcHeroListKVP.Add(kvpair85);

					KeyValuePair<string, string> kvpair86 = new KeyValuePair<string, string>("Mirtor", LanguageManager.Instance.GetTextValue("l4_d3_line2_Mirtor"));
					npcHeroListKVP.Add(kvpair86);

					KeyValuePair<string, string> kvpair87 = new KeyValuePair<string, string>("Mirtor", LanguageManager.Instance.GetTextValue("l4_d3_line3_Mirtor"));
					npcHeroListKVP.Add(kvpair87);

					KeyValuePair<string, string> kvpair88 = new KeyValuePair<string, string>("Mirtor", LanguageManager.Instance.GetTextValue("l4_d3_line4_Mirtor"));
					npcHeroListKVP.Add(kvpair88);

					KeyValuePair<string, string> kvpair89 = new KeyValuePair<string, string>("Mirtor", LanguageManager.Instance.GetTextValue("l4_d3_line5_Mirtor"));
					npcHeroListKVP.Add(kvpair89);

					KeyValuePair<string, string> kvpair90 = new KeyValuePair<string, string>("Mirtor", LanguageManager.Instance.GetTextValue("l4_d3_line6_Mirtor"));
					npcHeroListKVP.Add(kvpair90);

					break;
			}

			break;

		// Level 5 index 0 comes from Villager2; 1 and 3 come from the Footman case, chosen by
		// whether the Strelac enemies are gone.
		case 5:

			switch(quest)
			{
				case 0: //l5d1

				FlurryManager.logEvent("Dialog: l5d1");

					KeyValuePair<string, string> kvpair91 = new KeyValuePair<string, string>("Seljanin2", LanguageManager.Instance.GetTextValue("l5_d1_line1_Seljanin2"));
					npcHeroListKVP.Add(kvpair91);

					KeyValuePair<string, string> kvpair92 = new KeyValuePair<string, string>("Hero", LanguageManager.Instance.GetTextValue("l5_d1_line2_Hero"));
					npcHeroListKVP.Add(kvpair92);

					KeyValuePair<string, string> kvpair93 = new KeyValuePair<string, string>("Seljanin2", LanguageManager.Instance.GetTextValue("l5_d1_line3_Seljanin2"));
					npcHeroListKVP.Add(kvpair93);

					KeyValuePair<string, string> kvpair94 = new KeyValuePair<string, string>("Hero", LanguageManager.Instance.GetTextValue("l5_d1_line4_Hero"));
					npcHeroListKVP.Add(kvpair94);

					break;

				case 1: //l5d2

				FlurryManager.logEvent("Dialog: l5d2");
					KeyValuePair<string, string> kvpair97 = new KeyValuePair<string, string>("Footman", LanguageManager.Instance.GetTextValue("l5_d2_line1_Footman"));
					npcHeroListKVP.Add(kvpair97);

					KeyValuePair<string, string> kvpair98 = new KeyValuePair<string, string>("Footman", LanguageManager.Instance.GetTextValue("l5_d2_line2_Footman"));
					npcHeroListKVP.Add(kvpair98);

					KeyValuePair<string, string> kvpair99 = new KeyValuePair<string, string>("Footman", LanguageManager.Instance.GetTextValue("l5_d2_line3_Footman"));
					npcHeroListKVP.Add(kvpair99);

					break;

				case 2: //l5d3

				FlurryManager.logEvent("Dialog: l5d3");
					KeyValuePair<string, string> kvpair102 = new KeyValuePair<string, string>("Hero", LanguageManager.Instance.GetTextValue("l5_d3_line1_Hero"));
					npcHeroListKVP.Add(kvpair102);

					KeyValuePair<string, string> kvpair103 = new KeyValuePair<string, string>("Hero", LanguageManager.Instance.GetTextValue("l5_d3_line2_Hero"));
					npcHeroListKVP.Add(kvpair103);

					KeyValuePair<string, string> kvpair104 = new KeyValuePair<string, string>("Hero", LanguageManager.Instance.GetTextValue("l5_d3_line3_Hero"));
					npcHeroListKVP.Add(kvpair104);

					break;

				case 3: //l5d4

				FlurryManager.logEvent("Dialog: l5d4");
					KeyValuePair<string, string> kvpair105 = new KeyValuePair<string, string>("Hero", LanguageManager.Instance.GetTextValue("l5_d4_line1_Hero"));
					npcHeroListKVP.Add(kvpair105);

					KeyValuePair<string, string> kvpair106 = new KeyValuePair<string, string>("Hero", LanguageManager.Instance.GetTextValue("l5_d4_line2_Hero"));
					npcHeroListKVP.Add(kvpair106);

					KeyValuePair<string, string> kvpair107 = new KeyValuePair<string, string>("Footman", LanguageManager.Instance.GetTextValue("l5_d4_line3_Footman"));
					npcHeroListKVP.Add(kvpair107);

					KeyValuePair<string, string> kvpair108 = new KeyValuePair<string, string>("Footman", LanguageManager.Instance.GetTextValue("l5_d4_line4_Footman"));
					npcHeroListKVP.Add(kvpair108);
			
					break;				
			}

			break;

		// Level 6 has a single dialog, requested by the Map case.
		case 6:

			switch(quest)
			{
				case 0: //l6d1

				FlurryManager.logEvent("Dialog: l6d1");

					KeyValuePair<string, string> kvpair109 = new KeyValuePair<string, string>("Hero", LanguageManager.Instance.GetTextValue("l6_d1_line1_Hero"));
					npcHeroListKVP.Add(kvpair109);

					break;
			}

			break;

		// Level 7 index 0 comes from OrkRatnikNpc, 1 from Ograda1, 2 from OpenGateCollision, 3
		// from OrkGeneral2, 4 from OrkGeneralGrad and 5 from the two gate labels.
		case 7:

			switch(quest)
			{
				case 0: //l7d1

				FlurryManager.logEvent("Dialog: l7d1");

					KeyValuePair<string, string> kvpair111 = new KeyValuePair<string, string>("Ork", LanguageManager.Instance.GetTextValue("l7_d1_line1_Ork"));
					npcHeroListKVP.Add(kvpair111);

					KeyValuePair<string, string> kvpair112 = new KeyValuePair<string, string>("Ork", LanguageManager.Instance.GetTextValue("l7_d1_line2_Ork"));
					npcHeroListKVP.Add(kvpair112);

					KeyValuePair<string, string> kvpair113 = new KeyValuePair<string, string>("Ork", LanguageManager.Instance.GetTextValue("l7_d1_line3_Ork"));
					npcHeroListKVP.Add(kvpair113);

					KeyValuePair<string, string> kvpair114 = new KeyValuePair<string, string>("Hero", LanguageManager.Instance.GetTextValue("l7_d1_line4_Hero"));
					npcHeroListKVP.Add(kvpair114);

					KeyValuePair<string, string> kvpair115 = new KeyValuePair<string, string>("Ork", LanguageManager.Instance.GetTextValue("l7_d1_line5_Ork"));
					npcHeroListKVP.Add(kvpair115);

					KeyValuePair<string, string> kvpair116 = new KeyValuePair<string, string>("Hero", LanguageManager.Instance.GetTextValue("l7_d1_line6_Hero"));
					npcHeroListKVP.Add(kvpair116);

					KeyValuePair<string, string> kvpair117 = new KeyValuePair<string, string>("Hero", LanguageManager.Instance.GetTextValue("l7_d1_line7_Hero"));
					npcHeroListKVP.Add(kvpair117);

					KeyValuePair<string, string> kvpair118 = new KeyValuePair<string, string>("Hero", LanguageManager.Instance.GetTextValue("l7_d1_line8_Hero"));
					npcHeroListKVP.Add(kvpair118);

					KeyValuePair<string, string> kvpair119 = new KeyValuePair<string, string>("Ork", LanguageManager.Instance.GetTextValue("l7_d1_line9_Ork"));
					npcHeroListKVP.Add(kvpair119);

					KeyValuePair<string, string> kvpair120 = new KeyValuePair<string, string>("Hero", LanguageManager.Instance.GetTextValue("l7_d1_line10_Hero"));
					npcHeroListKVP.Add(kvpair120);

					break;

					case 1: //l7d2

				FlurryManager.logEvent("Dialog: l7d2");

					KeyValuePair<string, string> kvpair127 = new KeyValuePair<string, string>("Hero", LanguageManager.Instance.GetTextValue("l7_d2_line1_Hero"));
					npcHeroListKVP.Add(kvpair127);

					KeyValuePair<string, string> kvpair128 = new KeyValuePair<string, string>("Hero", LanguageManager.Instance.GetTextValue("l7_d2_line2_Hero"));
					npcHeroListKVP.Add(kvpair128);

					break;

					case 2: //l7d3

				FlurryManager.logEvent("Dialog: l7d3");

					KeyValuePair<string, string> kvpair129 = new KeyValuePair<string, string>("Hero", LanguageManager.Instance.GetTextValue("l7_d3_line1_Hero"));
					npcHeroListKVP.Add(kvpair129);

					KeyValuePair<string, string> kvpair130 = new KeyValuePair<string, string>("Hero", LanguageManager.Instance.GetTextValue("l7_d3_line2_Hero"));
					npcHeroListKVP.Add(kvpair130);

					break;

					case 3: //l7d4

				FlurryManager.logEvent("Dialog: l7d4");

					KeyValuePair<string, string> kvpair131 = new KeyValuePair<string, string>("OrkGeneral", LanguageManager.Instance.GetTextValue("l7_d4_line1_OrkGeneral"));
					npcHeroListKVP.Add(kvpair131);

					KeyValuePair<string, string> kvpair132 = new KeyValuePair<string, string>("Hero", LanguageManager.Instance.GetTextValue("l7_d4_line2_Hero"));
					npcHeroListKVP.Add(kvpair132);

					break;

					case 4: //l7d5

				FlurryManager.logEvent("Dialog: l7d5");

					KeyValuePair<string, string> kvpair133 = new KeyValuePair<string, string>("OrkGeneral", LanguageManager.Instance.GetTextValue("l7_d5_line1_OrkGeneral"));
					npcHeroListKVP.Add(kvpair133);

					KeyValuePair<string, string> kvpair134 = new KeyValuePair<string, string>("Hero", LanguageManager.Instance.GetTextValue("l7_d5_line2_Hero"));
					npcHeroListKVP.Add(kvpair134);

					break;

					case 5: //l7d6

				FlurryManager.logEvent("Dialog: l7d6");

					KeyValuePair<string, string> kvpair137 = new KeyValuePair<string, string>("Hero", LanguageManager.Instance.GetTextValue("l7_d6_line1_Hero"));
					npcHeroListKVP.Add(kvpair137);

					break;				
			}

			break;

		// Level 8 has indexes 0 to 18, matching its many hint and turn-in cases; for example,
		// index 17 is the PotrebnaVojskaKraj turn-in and 16 the Gorna find.
		case 8:

			switch(quest)
			{
				case 0: //l8d1

				FlurryManager.logEvent("Dialog: l8d1");

					KeyValuePair<string, string> kvpair138 = new KeyValuePair<string, string>("Footman", LanguageManager.Instance.GetTextValue("l8_d1_line1_Footman"));
					npcHeroListKVP.Add(kvpair138);

					KeyValuePair<string, string> kvpair139 = new KeyValuePair<string, string>("Hero", LanguageManager.Instance.GetTextValue("l8_d1_line2_Hero"));
					npcHeroListKVP.Add(kvpair139);

					KeyValuePair<string, string> kvpair140 = new KeyValuePair<string, string>("Footman", LanguageManager.Instance.GetTextValue("l8_d1_line3_Footman"));
					npcHeroListKVP.Add(kvpair140);

					KeyValuePair<string, string> kvpair141 = new KeyValuePair<string, string>("Hero", LanguageManager.Instance.GetTextValue("l8_d1_line4_Hero"));
					npcHeroListKVP.Add(kvpair141);

					break;

				case 1: //l8d2

				FlurryManager.logEvent("Dialog: l8d2");

					KeyValuePair<string, string> kvpair142 = new KeyValuePair<string, string>("Captain", LanguageManager.Instance.GetTextValue("l8_d2_line1_Captain"));
					npcHeroListKVP.Add(kvpair142);

					KeyValuePair<string, string> kvpair143 = new KeyValuePair<string, string>("Hero", LanguageManager.Instance.GetTextValue("l8_d2_line2_Hero"));
					npcHeroListKVP.Add(kvpair143);

					KeyValuePair<string, string> kvpair144 = new KeyValuePair<string, string>("Captain", LanguageManager.Instance.GetTextValue("l8_d2_line3_Captain"));
					npcHeroListKVP.Add(kvpair144);

					KeyValuePair<string, string> kvpair145 = new KeyValuePair<string, string>("Hero", LanguageManager.Instance.GetTextValue("l8_d2_line4_Hero"));
					npcHeroListKVP.Add(kvpair145);

					break;

				case 2: //l8d3

				FlurryManager.logEvent("Dialog: l8d3");

					KeyValuePair<string, string> kvpair146 = new KeyValuePair<string, string>("Seljanin4", LanguageManager.Instance.GetTextValue("l8_d3_line1_Seljanin4"));
					npcHeroListKVP.Add(kvpair146);

					KeyValuePair<string, string> kvpair147 = new KeyValuePair<string, string>("Hero", LanguageManager.Instance.GetTextValue("l8_d3_line2_Hero"));
					npcHeroListKVP.Add(kvpair147);

					KeyValuePair<string, string> kvpair148 = new KeyValuePair<string, string>("Seljanin4", LanguageManager.Instance.GetTextValue("l8_d3_line3_Seljanin4"));
					npcHeroListKVP.Add(kvpair148);

					KeyValuePair<string, string> kvpair149 = new KeyValuePair<string, string>("Hero", LanguageManager.Instance.GetTextValue("l8_d3_line4_Hero"));
					npcHeroListKVP.Add(kvpair149);

					KeyValuePair<string, string> kvpair150 = new KeyValuePair<string, string>("Seljanin4", LanguageManager.Instance.GetTextValue("l8_d3_line5_Seljanin4"));
					npcHeroListKVP.Add(kvpair150);

					KeyValuePair<string, string> kvpair151 = new KeyValuePair<string, string>("Hero", LanguageManager.Instance.GetTextValue("l8_d3_line6_Hero"));
					npcHeroListKVP.Add(kvpair151);

					KeyValuePair<string, string> kvpair152 = new KeyValuePair<string, string>("Seljanin4", LanguageManager.Instance.GetTextValue("l8_d3_line7_Seljanin4"));
					npcHeroListKVP.Add(kvpair152);

					KeyValuePair<string, string> kvpair153 = new KeyValuePair<string, string>("Hero", LanguageManager.Instance.GetTextValue("l8_d3_line8_Hero"));
					npcHeroListKVP.Add(kvpair153);

					break;	

				case 3: //l8d4

				FlurryManager.logEvent("Dialog: l8d4");

					KeyValuePair<string, string> kvpair154 = new KeyValuePair<string, string>("Seljanin3", LanguageManager.Instance.GetTextValue("l8_d4_line1_Seljanin3"));
					npcHeroListKVP.Add(kvpair154);

					KeyValuePair<string, string> kvpair155 = new KeyValuePair<string, string>("Hero", LanguageManager.Instance.GetTextValue("l8_d4_line2_Hero"));
					npcHeroListKVP.Add(kvpair155);

					KeyValuePair<string, string> kvpair156 = new KeyValuePair<string, string>("Seljanin3", LanguageManager.Instance.GetTextValue("l8_d4_line3_Seljanin3"));
					npcHeroListKVP.Add(kvpair156);

					KeyValuePair<string, string> kvpair157 = new KeyValuePair<string, string>("Hero", LanguageManager.Instance.GetTextValue("l8_d4_line4_Hero"));
					npcHeroListKVP.Add(kvpair157);

					KeyValuePair<string, string> kvpair158 = new KeyValuePair<string, string>("Seljanin3", LanguageManager.Instance.GetTextValue("l8_d4_line5_Seljanin3"));
					npcHeroListKVP.Add(kvpair158);

					break;

				case 4: //l8d5

				FlurryManager.logEvent("Dialog: l8d5");

					KeyValuePair<string, string> kvpair159 = new KeyValuePair<string, string>("Seljanka2", LanguageManager.Instance.GetTextValue("l8_d5_line1_Seljanka2"));
					npcHeroListKVP.Add(kvpair159);

					KeyValuePair<string, string> kvpair160 = new KeyValuePair<string, string>("Hero", LanguageManager.Instance.GetTextValue("l8_d5_line2_Hero"));
					npcHeroListKVP.Add(kvpair160);

					KeyValuePair<string, string> kvpair161 = new KeyValuePair<string, string>("Seljanka2", LanguageManager.Instance.GetTextValue("l8_d5_line3_Seljanka2"));
					npcHeroListKVP.Add(kvpair161);

					KeyValuePair<string, string> kvpair162 = new KeyValuePair<string, string>("Hero", LanguageManager.Instance.GetTextValue("l8_d5_line4_Hero"));
					npcHeroListKVP.Add(kvpair162);

					KeyValuePair<string, string> kvpair163 = new KeyValuePair<string, string>("Seljanka2", LanguageManager.Instance.GetTextValue("l8_d5_line5_Seljanka2"));
					npcHeroListKVP.Add(kvpair163);

					KeyValuePair<string, string> kvpair164 = new KeyValuePair<string, string>("Hero", LanguageManager.Instance.GetTextValue("l8_d5_line6_Hero"));
					npcHeroListKVP.Add(kvpair164);

					break;

				case 5: //l8d6

				FlurryManager.logEvent("Dialog: l8d6");

					KeyValuePair<string, string> kvpair165 = new KeyValuePair<string, string>("Hero", LanguageManager.Instance.GetTextValue("l8_d6_line1_Hero"));
					npcHeroListKVP.Add(kvpair165);

					break;


				case 6: //l8d7

				FlurryManager.logEvent("Dialog: l8d7");

					KeyValuePair<string, string> kvpair166 = new KeyValuePair<string, string>("Footman", LanguageManager.Instance.GetTextValue("l8_d7_line1_Footman"));
					npcHeroListKVP.Add(kvpair166);

					break;

				case 7: //l8d8

				FlurryManager.logEvent("Dialog: l8d8");

					KeyValuePair<string, string> kvpair167 = new KeyValuePair<string, string>("Hero", LanguageManager.Instance.GetTextValue("l8_d8_line1_Hero"));
					npcHeroListKVP.Add(kvpair167);

					KeyValuePair<string, string> kvpair168 = new KeyValuePair<string, string>("Seljanka", LanguageManager.Instance.GetTextValue("l8_d8_line2_Seljanka"));
					npcHeroListKVP.Add(kvpair168);

					break;

				case 8: //l8d9

				FlurryManager.logEvent("Dialog: l8d9");

					KeyValuePair<string, string> kvpair169 = new KeyValuePair<string, string>("Hero", LanguageManager.Instance.GetTextValue("l8_d9_line1_Hero"));
					npcHeroListKVP.Add(kvpair169);

					KeyValuePair<string, string> kvpair170 = new KeyValuePair<string, string>("Seljanin4", LanguageManager.Instance.GetTextValue("l8_d9_line2_Seljanin4"));
					npcHeroListKVP.Add(kvpair170);

					break;

				case 9: //l8d10

				FlurryManager.logEvent("Dialog: l8d10");

					KeyValuePair<string, string> kvpair171 = new KeyValuePair<string, string>("Hero", LanguageManager.Instance.GetTextValue("l8_d10_line1_Hero"));
					npcHeroListKVP.Add(kvpair171);

					break;		

				case 10: //l8d11

					FlurryManager.logEvent("Dialog: l8d11");

					KeyValuePair<string, string> kvpair172 = new KeyValuePair<string, string>("Footman", LanguageManager.Instance.GetTextValue("l8_d11_line1_Footman"));
					npcHeroListKVP.Add(kvpair172);

					break;					

				case 11: //l8d12

				FlurryManager.logEvent("Dialog: l8d12");

					KeyValuePair<string, string> kvpair173 = new KeyValuePair<string, string>("Seljanin4", LanguageManager.Instance.GetTextValue("l8_d12_line1_Seljanin4"));
					npcHeroListKVP.Add(kvpair173);

					KeyValuePair<string, string> kvpair174 = new KeyValuePair<string, string>("Hero", LanguageManager.Instance.GetTextValue("l8_d12_line2_Hero"));
					npcHeroListKVP.Add(kvpair174);

					KeyValuePair<string, string> kvpair175 = new KeyValuePair<string, string>("Seljanin4", LanguageManager.Instance.GetTextValue("l8_d12_line3_Seljanin4"));
					npcHeroListKVP.Add(kvpair175);

					KeyValuePair<string, string> kvpair176 = new KeyValuePair<string, string>("Hero", LanguageManager.Instance.GetTextValue("l8_d12_line4_Hero"));
					npcHeroListKVP.Add(kvpair176);

					KeyValuePair<string, string> kvpair177 = new KeyValuePair<string, string>("Seljanin4", LanguageManager.Instance.GetTextValue("l8_d12_line5_Seljanin4"));
					npcHeroListKVP.Add(kvpair177);

					KeyValuePair<string, string> kvpair178 = new KeyValuePair<string, string>("Hero", LanguageManager.Instance.GetTextValue("l8_d12_line6_Hero"));
					npcHeroListKVP.Add(kvpair178);

					KeyValuePair<string, string> kvpair179 = new KeyValuePair<string, string>("Seljanin4", LanguageManager.Instance.GetTextValue("l8_d12_line7_Seljanin4"));
					npcHeroListKVP.Add(kvpair179);

					KeyValuePair<string, string> kvpair180 = new KeyValuePair<string, string>("Hero", LanguageManager.Instance.GetTextValue("l8_d12_line8_Hero"));
					npcHeroListKVP.Add(kvpair180);

					break;

				case 12: //l8d13
					
				FlurryManager.logEvent("Dialog: l8d13");

					KeyValuePair<string, string> kvpair181 = new KeyValuePair<string, string>("Seljanin4", LanguageManager.Instance.GetTextValue("l8_d13_line1_Seljanin4"));
					npcHeroListKVP.Add(kvpair181);

					KeyValuePair<string, string> kvpair182 = new KeyValuePair<string, string>("Hero", LanguageManager.Instance.GetTextValue("l8_d13_line2_Hero"));
					npcHeroListKVP.Add(kvpair182);

					KeyValuePair<string, string> kvpair183 = new KeyValuePair<string, string>("Seljanin4", LanguageManager.Instance.GetTextValue("l8_d13_line3_Seljanin4"));
					npcHeroListKVP.Add(kvpair183);

					KeyValuePair<string, string> kvpair184 = new KeyValuePair<string, string>("Hero", LanguageManager.Instance.GetTextValue("l8_d13_line4_Hero"));
					npcHeroListKVP.Add(kvpair184);

					KeyValuePair<string, string> kvpair185 = new KeyValuePair<string, string>("Seljanin4", LanguageManager.Instance.GetTextValue("l8_d13_line5_Seljanin4"));
					npcHeroListKVP.Add(kvpair185);

					KeyValuePair<string, string> kvpair186 = new KeyValuePair<string, string>("Hero", LanguageManager.Instance.GetTextValue("l8_d13_line6_Hero"));
					npcHeroListKVP.Add(kvpair186);

					KeyValuePair<string, string> kvpair187 = new KeyValuePair<string, string>("Seljanin4", LanguageManager.Instance.GetTextValue("l8_d13_line7_Seljanin4"));
					npcHeroListKVP.Add(kvpair187);

					KeyValuePair<string, string> kvpair188 = new KeyValuePair<string, string>("Hero", LanguageManager.Instance.GetTextValue("l8_d13_line8_Hero"));
					npcHeroListKVP.Add(kvpair188);

					break;

				case 13: //l8d14

					FlurryManager.logEvent("Dialog: l8d14");

					KeyValuePair<string, string> kvpair189 = new KeyValuePair<string, string>("Seljanin4", LanguageManager.Instance.GetTextValue("l8_d14_line1_Seljanin4"));
					npcHeroListKVP.Add(kvpair189);

					break;	
		
				case 14: //l8d15

				FlurryManager.logEvent("Dialog: l8d15");

					KeyValuePair<string, string> kvpair190 = new KeyValuePair<string, string>("Hero", LanguageManager.Instance.GetTextValue("l8_d15_line1_Hero"));
					npcHeroListKVP.Add(kvpair190);

					KeyValuePair<string, string> kvpair191 = new KeyValuePair<string, string>("Mirtor", LanguageManager.Instance.GetTextValue("l8_d15_line2_Mirtor"));
					npcHeroListKVP.Add(kvpair191);

					KeyValuePair<string, string> kvpair192 = new KeyValuePair<string, string>("Hero", LanguageManager.Instance.GetTextValue("l8_d15_line3_Hero"));
					npcHeroListKVP.Add(kvpair192);

					KeyValuePair<string, string> kvpair193 = new KeyValuePair<string, string>("Mirtor", LanguageManager.Instance.GetTextValue("l8_d15_line4_Mirtor"));
					npcHeroListKVP.Add(kvpair193);

					KeyValuePair<string, string> kvpair194 = new KeyValuePair<string, string>("Mirtor", LanguageManager.Instance.GetTextValue("l8_d15_line5_Mirtor"));
					npcHeroListKVP.Add(kvpair194);

					KeyValuePair<string, string> kvpair195 = new KeyValuePair<string, string>("Hero", LanguageManager.Instance.GetTextValue("l8_d15_line6_Hero"));
					npcHeroListKVP.Add(kvpair195);

					KeyValuePair<string, string> kvpair196 = new KeyValuePair<string, string>("Mirtor", LanguageManager.Instance.GetTextValue("l8_d15_line7_Mirtor"));
					npcHeroListKVP.Add(kvpair196);

					KeyValuePair<string, string> kvpair197 = new KeyValuePair<string, string>("Hero", LanguageManager.Instance.GetTextValue("l8_d15_line8_Hero"));
					npcHeroListKVP.Add(kvpair197);

					KeyValuePair<string, string> kvpair198 = new KeyValuePair<string, string>("Mirtor", LanguageManager.Instance.GetTextValue("l8_d15_line9_Mirtor"));
					npcHeroListKVP.Add(kvpair198);

					KeyValuePair<string, string> kvpair199 = new KeyValuePair<string, string>("Hero", LanguageManager.Instance.GetTextValue("l8_d15_line10_Hero"));
					npcHeroListKVP.Add(kvpair199);

					KeyValuePair<string, string> kvpair200 = new KeyValuePair<string, string>("Mirtor", LanguageManager.Instance.GetTextValue("l8_d15_line11_Mirtor"));
					npcHeroListKVP.Add(kvpair200);

					KeyValuePair<string, string> kvpair201 = new KeyValuePair<string, string>("Hero", LanguageManager.Instance.GetTextValue("l8_d15_line12_Hero"));
					npcHeroListKVP.Add(kvpair201);

					KeyValuePair<string, string> kvpair202 = new KeyValuePair<string, string>("Mirtor", LanguageManager.Instance.GetTextValue("l8_d15_line13_Mirtor"));
					npcHeroListKVP.Add(kvpair202);

					break;

				case 15: //l8d16

				FlurryManager.logEvent("Dialog: l8d16");

					KeyValuePair<string, string> kvpair203 = new KeyValuePair<string, string>("Seljanin4", LanguageManager.Instance.GetTextValue("l8_d16_line1_Seljanin4"));
					npcHeroListKVP.Add(kvpair203);
		
					break;

				case 16: //l8d17

				FlurryManager.logEvent("Dialog: l8d17");

					KeyValuePair<string, string> kvpair204 = new KeyValuePair<string, string>("Seljanka", LanguageManager.Instance.GetTextValue("l8_d17_line1_Seljanka"));
					npcHeroListKVP.Add(kvpair204);

					KeyValuePair<string, string> kvpair205 = new KeyValuePair<string, string>("Hero", LanguageManager.Instance.GetTextValue("l8_d17_line2_Hero"));
					npcHeroListKVP.Add(kvpair205);

					break;

				case 17: //l8d18

				FlurryManager.logEvent("Dialog: l8d18");

					KeyValuePair<string, string> kvpair207 = new KeyValuePair<string, string>("Hero", LanguageManager.Instance.GetTextValue("l8_d18_line1_Hero"));
					npcHeroListKVP.Add(kvpair207);

					KeyValuePair<string, string> kvpair208 = new KeyValuePair<string, string>("Captain", LanguageManager.Instance.GetTextValue("l8_d18_line2_Captain"));
					npcHeroListKVP.Add(kvpair208);

					break;

				case 18: //l8d19

				FlurryManager.logEvent("Dialog: l8d19");

					KeyValuePair<string, string> kvpair209 = new KeyValuePair<string, string>("Hero", LanguageManager.Instance.GetTextValue("l8_d19_line1_Hero"));
					npcHeroListKVP.Add(kvpair209);

					KeyValuePair<string, string> kvpair210 = new KeyValuePair<string, string>("Vendor", LanguageManager.Instance.GetTextValue("l8_d19_line2_Vendor"));
					npcHeroListKVP.Add(kvpair210);

					break;			
			}

			break;

		// Level 9 index 0 comes from SkeletonGeneral, 1 from Kovac, 2 from Ogr, 3 from MetalGate
		// and 4 from SkeletonGeneral1.
		case 9:

			switch(quest)
			{
				case 0: //l9d1

				FlurryManager.logEvent("Dialog: l9d1");

					KeyValuePair<string, string> kvpair211 = new KeyValuePair<string, string>("General", LanguageManager.Instance.GetTextValue("l9_d1_line1_General"));
					npcHeroListKVP.Add(kvpair211);

					KeyValuePair<string, string> kvpair212 = new KeyValuePair<string, string>("Hero", LanguageManager.Instance.GetTextValue("l9_d1_line2_Hero"));
					npcHeroListKVP.Add(kvpair212);

					break;

				case 1: //l9d2

				FlurryManager.logEvent("Dialog: l9d2");

					KeyValuePair<string, string> kvpair83 = new KeyValuePair<string, string>("Kovac", LanguageManager.Instance.GetTextValue("l9_d2_line1_Kovac"));
					npcHeroListKVP.Add(kvpair83);

					KeyValuePair<string, string> kvpair84 = new KeyValuePair<string, string>("Kovac", LanguageManager.Instance.GetTextValue("l9_d2_line2_Kovac"));
					npcHeroListKVP.Add(kvpair84);


				KeyValuePair<string, string> kvpair213 = new KeyValuePair<string, string>("Hero", LanguageManager.Instance.GetTextValue("l9_d2_line3_Hero"));
				npcHeroListKVP.Add(kvpair213);
				
				break;

				case 2: //l9d3

				FlurryManager.logEvent("Dialog: l9d3");

					KeyValuePair<string, string> kvpair214 = new KeyValuePair<string, string>("Ogre", LanguageManager.Instance.GetTextValue("l9_d3_line1_Ogre"));
					npcHeroListKVP.Add(kvpair214);

					KeyValuePair<string, string> kvpair215 = new KeyValuePair<string, string>("Hero", LanguageManager.Instance.GetTextValue("l9_d3_line2_Hero"));
					npcHeroListKVP.Add(kvpair215);

					break;

				case 3: //l9d4

				FlurryManager.logEvent("Dialog: l9d4");

					KeyValuePair<string, string> kvpair216 = new KeyValuePair<string, string>("Hero", LanguageManager.Instance.GetTextValue("l9_d4_line1_Hero"));
					npcHeroListKVP.Add(kvpair216);

					break;

				case 4: //l9d5

				FlurryManager.logEvent("Dialog: l9d5");

					KeyValuePair<string, string> kvpair217 = new KeyValuePair<string, string>("General", LanguageManager.Instance.GetTextValue("l9_d5_line1_General"));
					npcHeroListKVP.Add(kvpair217);

					break;
			}

			break;

		// Level 10 index 0 comes from Ork, 1 from DwarfNpc, 2 from Prisoner and 4 from
		// DwarfNpcTunel; there is no index 3 block in this level.
		case 10:

			switch(quest)
			{
				case 0: //l10d1

				FlurryManager.logEvent("Dialog: l10d1");

					KeyValuePair<string, string> kvpair218 = new KeyValuePair<string, string>("Ork", LanguageManager.Instance.GetTextValue("l10_d1_line1_Ork"));
					npcHeroListKVP.Add(kvpair218);

					KeyValuePair<string, string> kvpair219 = new KeyValuePair<string, string>("Hero", LanguageManager.Instance.GetTextValue("l10_d1_line2_Hero"));
					npcHeroListKVP.Add(kvpair219);

					KeyValuePair<string, string> kvpair220 = new KeyValuePair<string, string>("Ork", LanguageManager.Instance.GetTextValue("l10_d1_line3_Ork"));
					npcHeroListKVP.Add(kvpair220);

					break;

				case 1: //l10d2

				FlurryManager.logEvent("Dialog: l10d2");

					KeyValuePair<string, string> kvpair221 = new KeyValuePair<string, string>("DwarfNpc", LanguageManager.Instance.GetTextValue("l10_d2_line1_DwarfNpc"));
					npcHeroListKVP.Add(kvpair221);

					KeyValuePair<string, string> kvpair222 = new KeyValuePair<string, string>("Hero", LanguageManager.Instance.GetTextValue("l10_d2_line2_Hero"));
					npcHeroListKVP.Add(kvpair222);

					KeyValuePair<string, string> kvpair223 = new KeyValuePair<string, string>("DwarfNpc", LanguageManager.Instance.GetTextValue("l10_d2_line3_DwarfNpc"));
					npcHeroListKVP.Add(kvpair223);

					KeyValuePair<string, string> kvpair224 = new KeyValuePair<string, string>("Hero", LanguageManager.Instance.GetTextValue("l10_d2_line4_Hero"));
					npcHeroListKVP.Add(kvpair224);

					break;

				case 2: //l10d3

				FlurryManager.logEvent("Dialog: l10d3");

					KeyValuePair<string, string> kvpair225 = new KeyValuePair<string, string>("Prisoner", LanguageManager.Instance.GetTextValue("l10_d3_line1_Prisoner"));
					npcHeroListKVP.Add(kvpair225);

					KeyValuePair<string, string> kvpair226 = new KeyValuePair<string, string>("Hero", LanguageManager.Instance.GetTextValue("l10_d3_line2_Hero"));
					npcHeroListKVP.Add(kvpair226);

					KeyValuePair<string, string> kvpair227 = new KeyValuePair<string, string>("Prisoner", LanguageManager.Instance.GetTextValue("l10_d3_line3_Prisoner"));
					npcHeroListKVP.Add(kvpair227);

					KeyValuePair<string, string> kvpair228 = new KeyValuePair<string, string>("Hero", LanguageManager.Instance.GetTextValue("l10_d3_line4_Hero"));
					npcHeroListKVP.Add(kvpair228);

					break;


				case 4: //l10d4

				FlurryManager.logEvent("Dialog: l10d4");

					KeyValuePair<string, string> kvpair229 = new KeyValuePair<string, string>("DwarfNpcTunel", LanguageManager.Instance.GetTextValue("l10_d4_line1_DwarfNpcTunel"));
					npcHeroListKVP.Add(kvpair229);

					KeyValuePair<string, string> kvpair230 = new KeyValuePair<string, string>("DwarfNpcTunel", LanguageManager.Instance.GetTextValue("l10_d4_line2_DwarfNpcTunel"));
					npcHeroListKVP.Add(kvpair230);

					break;

			}

			break;
		}

		// ShowDialog runs as a coroutine on the Hud, so this method returns before the dialog
		// plays; it receives the list and npc as they are at this moment.
		hud.StartCoroutine(hud.ShowDialog(npcHeroListKVP, npc));
	}
}
