/*
 * Runs a melee skeleton footman. It idles whenever the hero is out of view. In view, it runs
 * toward the hero until its EnemyCollision child reports contact, then faces the hero and starts
 * one of two looping attacks at most every three seconds. Stats are copied into a UnitStat added
 * in Start, which supplies the attack value for DoDamage. PlayAttack1 and PlayAttack2 play cached
 * swing sounds. Setting stopUpdate stops combat and plays a dying sound once.
 */
using UnityEngine;

public class SkeletonGhost : Stats {
	private float rangeOfView = 10f;
	private float timeDelayed = 3f;
	private CameraAudio cameraAudio;
	private bool onceAudioSound = false;
	private bool helloHero = false;
	private bool dead=false;
	public GameObject target;
	private float rangeOfAttack;
	private float damageTimer = 0f;
	private float delayTime = 0f;
	public string Name;
	private UnitStat script;
	private enemyMotor eMotor;
	private enemyActCtrl em;
	private CharLevelStats charStats;
	public bool stopUpdate = false;
	private GameObject enemyName;
	private float distance;
	private EnemyCollision enemyCollision;
	
	/// <summary>
	/// Rolls 1 to 99, because the int overload excludes 100. ChanceToHit 50 hits on rolls 1 to 49.
	/// </summary>
	private int NumberForChanceToHit(){
		return UnityEngine.Random.Range(1,100);	
	}
	void Awake(){
		// 10 + 5 gives a 15-unit disengage distance. StartFight does not change it.
		rangeOfAttack = rangeOfView + 5f;
		eMotor = (enemyMotor)transform.GetComponent("enemyMotor");
		charStats = (CharLevelStats)gameObject.AddComponent("CharLevelStats");
		charStats.SetCharStats();
		Load();
		// Only when no target is set in the Inspector: the idle clip gets speed -1, which plays it
		// in reverse, and starts looping.
		if( !target){
			target = HelpFunctions.ReturnHeroFromGSave();
			animation["Skeleton footman Idle"].speed =-1.0f;
			animation.CrossFade("Skeleton footman Idle");
        	animation["Skeleton footman Idle"].wrapMode = WrapMode.Loop;
		}
		cameraAudio = (CameraAudio)Camera.main.GetComponent("CameraAudio");
	}
	
	void Start(){
		em = (enemyActCtrl)transform.GetComponent("enemyActCtrl");
		em.SetNoMovement();
		gameObject.AddComponent("UnitStat");
		script = (UnitStat)transform.GetComponent("UnitStat");
		script.SetBurstPoint(constants.SkELETON_GHOST_BURST);
		LoadTOUnitStats();
		enemyName = gameObject;
		// Canfight uses this on every in-view frame, so it has to be found before the first
		// Update.
		enemyCollision = (EnemyCollision)transform.GetComponentInChildren<EnemyCollision>();
	}
	
	private void LoadTOUnitStats(){
		script.Strength = Strength;
		script.Dexterity = Dexterity;
		script.Vitality = Vitality;
		script.AstralEnergy = AstralEnergy;
		script.Attack = Attack;
		script.ChanceToHit = ChanceToHit;
		script.VitalityPoints = VitalityPoints;
		script.AstralPoints = AstralPoints;
		script.ArmorRating = ArmorRating;
	}
	
	void Update(){
		damageTimer = Time.time;
		if (!stopUpdate){
			Canfight();
		}
		else{
			// The flag stops the dying sound from replaying on every later frame of this branch.
			if (!onceAudioSound){
				onceAudioSound = true;
				if (cameraAudio.soundEffectsON == true){
					AudioClip clipPlay = cameraAudio.clips.Find(
					delegate (AudioClip ac) { return (ac.name == "SkeletorDying"); }
					);
				    if (clipPlay == null)
				    {
				      clipPlay = (AudioClip)Resources.Load(ItemPrefabPaths.SKELETOR_DYING);
				      cameraAudio.clips.Add(clipPlay);
				    }
					audio.PlayOneShot(clipPlay);
				}
			}
		}
	}
	
	/// <summary>
	/// Returns true when the current time is past delayTime and moves delayTime three seconds
	/// ahead. A true at time 7 blocks further attacks until time 10 has passed.
	/// </summary>
	private bool TimeDelay(){
		if(damageTimer > delayTime){
			delayTime = Time.time+timeDelayed;
			return true;	
		}
		return false;
	}
	
	/// <summary>
	/// Even rolls choose the first attack: 49 of the 99 values.
	/// </summary>
	private bool RandomBool(){
		return UnityEngine.Random.Range(1,100) % 2 == 0;
	}//END OF RNG
	
	
	private bool Canfight(){
		distance = Vector3.Distance(transform.position,target.transform.position);
		// Every out-of-view frame crossfades to idle. Past 15 units, an engaged skeleton also
		// hides its health bar, leaves the hero's list and turns its motor off.
		if( distance > rangeOfView ){
			animation.CrossFade("Skeleton footman Idle");
        	animation["Skeleton footman Idle"].wrapMode = WrapMode.Loop;
			if(distance>rangeOfAttack){	
				if(helloHero){
					GameObject canvas = transform.FindChild("healthB").gameObject;
					canvas.SetActive(false);
					target.GetComponent<HeroInit>().DeleteEnemyFromList(enemyName);
					eMotor.enabled = false;
				}
				helloHero = false;
				return false;
			}
			return false;
		}else{
			if (!eMotor.enabled){
				eMotor.enabled = true;
			}
			eMotor.canControl = true; 
			eMotor.useFixedUpdate = true;
			
			// Before contact the footman steers toward the hero with the run loop and returns
			// false, so no attack starts this frame.
			if(!enemyCollision.StopCharAndFight()){// beacause of the animation and physik not working together
				em.Orientate(target.transform);
				em.SetMovementDirection(target.transform);
				// helloHero makes the health bar appear and the hero registration happen once per
				// engagement.
				if(!helloHero){
					GameObject canvas = transform.FindChild("healthB").gameObject;
					if(canvas != null){
						canvas.SetActive(true);
						canvas.GetComponent<healthBar>().ActivateHealthBar();
					}
					helloHero = true;
					target.GetComponent<HeroInit>().UpdateListOfEnemies(enemyName);
				}
				if( !script.UnitIsDead() ){
					animation.CrossFade("Skeleton footman run",0.2f);
					animation["Skeleton footman run"].wrapMode = WrapMode.Loop;
				}
				return false;
			}else{//stop face the hero it look weiered
				em.Orientate(target.transform);
			}

			// Both a living unit and an open timer are needed to attack. The motor is switched off
			// so the attack plays in place, and the next in-view frame switches it back on.
			if(!script.UnitIsDead() && TimeDelay()){//ACTIVATE WHEN WANT so that each attack take time and not spamming...
				if (eMotor.enabled){
					eMotor.enabled = false;
				}
				if(RandomBool()){	
					animation.CrossFade("Skeleton footman napad 1-D");
					animation["Skeleton footman napad 1-D"].wrapMode = WrapMode.Loop;
					animation["Skeleton footman napad 1-D"].speed = 0.75f;
				}else{
					animation.CrossFade("Skeleton footman napad 2-D");
					animation["Skeleton footman napad 2-D"].wrapMode = WrapMode.Loop;
					animation["Skeleton footman napad 2-D"].speed = 0.75f;
				}
			}
			return true;
		}
	}

	/// <summary>
	/// The clip comes from the camera's shared list by name. It is loaded from Resources and
	/// appended only when absent.
	/// </summary>
	public void PlayAttack1(){
		if (cameraAudio.soundEffectsON == true){
			AudioClip clipPlay = cameraAudio.clips.Find(
			delegate (AudioClip ac) { return (ac.name == "Axe2"); }
			);
		    if (clipPlay == null)
		    {
		      clipPlay = (AudioClip)Resources.Load(ItemPrefabPaths.SKELETOR_ATTACK1);
		      cameraAudio.clips.Add(clipPlay);
		    }
			audio.PlayOneShot(clipPlay);
		}
	}
	public void PlayAttack2(){
		if (cameraAudio.soundEffectsON == true){
			AudioClip clipPlay = cameraAudio.clips.Find(
			delegate (AudioClip ac) { return (ac.name == "Axe1"); }
			);
		    if (clipPlay == null)
		    {
		      clipPlay = (AudioClip)Resources.Load(ItemPrefabPaths.SKELETOR_ATTACK2);
		      cameraAudio.clips.Add(clipPlay);
		    }
			audio.PlayOneShot(clipPlay);
		}
	}
	
	/// <summary>
	/// Sets the view range 1 unit past the current distance, for example 14 becomes 15, so the next
	/// Canfight finds the hero in view.
	/// </summary>
	public void StartFight(){
		rangeOfView = Vector3.Distance(transform.position,target.transform.position) + 1f;
	}
	
	//in the animation you can add events like this the DoDamage will be applyed after the hit on the enemy!!DAMAGE AFTER HERO ANIMATION 
	public void DoDamage(){
		// A roll below ChanceToHit damages the hero's UnitStatHero with UnitStat's attack value.
		// Otherwise nothing happens.
		if(ChanceToHit>NumberForChanceToHit()){
			target.GetComponent<UnitStatHero>().DamageFromAttacker(script.GetAttack());
		}
	}
}
