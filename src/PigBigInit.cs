/*
 * Drives one large pig enemy by the distance to the hero target. Out of view it crossfades Idle;
 * far out, it leaves the hero's HeroInit enemy list. Within rangeOfView it chases or, when
 * collision says to stop, bites every three seconds. Awake builds the stats and starts the looping
 * idle, and Start adds and fills the UnitStat that Canfight and DoDamage read. Once stopUpdate is
 * true, only the dying clip plays, a single time.
 */
using UnityEngine;

public class PigBigInit : Stats {

	private CameraAudio cameraAudio;
	private bool onceAudioSound = false;
    /// <summary>
    /// Set on the first chase frame, when the health bar shows and the pig registers with the hero;
    /// cleared past rangeOfAttack.
    /// </summary>
    private bool helloHero = false;
	private bool dead  = false;
    public GameObject target;
	private float rangeOfView = 15.0f;
	private float rangeOfAttack;
	
	private float damageTimer;
	private float delayTime;
	private float timeDelayed = 3.0f;
	public string Name;
	private UnitStat script;	//	this gives reference of my script UnitStat
	enemyMotor eMotor;
	enemyActCtrl em;
	
	private CharLevelStats charStats;
	
	public bool stopUpdate = false;
	private GameObject enemyName;
	private float distance;
	
	EnemyCollision enemyCollision;
	
	int	NumberForChanceToHit()
	{
		return (Random.Range(1, 100));
	}
	
	// Use this for initialization
	void Awake () {
		// With rangeOfView at 15 the outer limit is 20; StartFight later moves rangeOfView but
		// leaves this value.
		rangeOfAttack = rangeOfView + 5.0f;
		
		eMotor = transform.GetComponent<enemyMotor>();
		
		charStats = gameObject.AddComponent<CharLevelStats>() as CharLevelStats;
		
		charStats.SetCharStats();
		Load();
		
		if (!target)
		{
			target = HelpFunctions.ReturnHeroFromGSave();
		}

        animation["Idle"].speed = 1.0f;
        animation.CrossFade("Idle");
        animation["Idle"].wrapMode = WrapMode.Loop;
		
		cameraAudio = (CameraAudio)Camera.main.transform.GetComponent("CameraAudio");
	} // eof Awake

	// Use this for initialization
	void Start () {
		em = transform.GetComponent ("enemyActCtrl") as enemyActCtrl;
		em.SetNoMovement();
		
        gameObject.AddComponent("UnitStat");	// adding script to chosen object
        script = transform.GetComponent("UnitStat") as UnitStat;	// getting reference to script UnitStats

		// The burst value is the same constant PigInit uses.
		script.SetBurstPoint(constants.PIG_BURST);
		
		LoadTOUnitStats();
		
        enemyName = gameObject;
		enemyCollision = transform.GetComponentInChildren<EnemyCollision>();
	} // eof Start

	void LoadTOUnitStats(){
		script.Strength = Strength;
		script.Dexterity = Dexterity;
		script.Vitality = Vitality;
		script.AstralEnergy = AstralEnergy;
		
		script.Attack = Attack;
		script.ChanceToHit = ChanceToHit;
		script.VitalityPoints = VitalityPoints;
		script.AstralPoints = AstralPoints;
		script.ArmorRating = ArmorRating;
	} // eof LoadTOUnitStats
	
	// Update is called once per frame
	void Update ()
	{	
		damageTimer = Time.time;
		
		if(!stopUpdate)
		{
			Canfight();
		}
		else
		{
			if(!onceAudioSound)
			{
				onceAudioSound = true;
				if(cameraAudio.soundEffectsON)
				{
					
					// The clip is found by name in the camera's shared list, or loaded from
					// Resources and appended on a miss, so later lookups can reuse it.
					AudioClip a = cameraAudio.clips.Find(ac => ac.name == "Wolf Dying NEW");

					if (a == null)
					{
						a = (AudioClip)Resources.Load(ItemPrefabPaths.WOLF_DYING);
						cameraAudio.clips.Add(a);
					}

					audio.PlayOneShot(a); // dying wolf
				}
			} //	if - once
		}
	} // eof Update

	bool TimeDelay()
	{
		// Gives at most one true per three seconds: true at Time.time 5.0 sets delayTime to 8.0,
		// and calls return false until the time passes 8.0; the first call is true since delayTime
		// starts at 0.
		if(damageTimer > delayTime)
		{
			delayTime = Time.time + timeDelayed;
			return true;
		}
		return false;
	} // eof timeDelay

	
	bool Canfight()
	{
		distance = Vector3.Distance(transform.position, target.transform.position);
		
		// With the defaults, over 15 and at most 20 only idles; over 20 also hides the health bar,
		// unregisters and disables the motor if the pig was engaged.
		if(distance > rangeOfView)
		{
			animation.CrossFade("Idle");
			// The wrap mode switches to Once here, replacing the Loop set in Awake.
			animation["Idle"].wrapMode = WrapMode.Once;
			
			if(distance > rangeOfAttack)
			{
				// unit is further away than the required radius
				if(helloHero)
				{
					transform.FindChild("healthB").gameObject.SetActive(false);
					target.GetComponent<HeroInit>().DeleteEnemyFromList(enemyName); // removing unit from hero script array
					eMotor.enabled = false;
				}
				helloHero = false;
				return false;
			}
			else
			{
				// unit is from - range radius - to + range radius
				return false;
			}
		}
		
		if(!eMotor.enabled)
			eMotor.enabled = true;
		eMotor.canControl = true;
		eMotor.useFixedUpdate = true;
		// The pig runs at the target until StopCharAndFight reports true; from then on it faces
		// the target and bites.
		if(!enemyCollision.StopCharAndFight())
		{
			em.Orientate(target.transform);
	        em.SetMovementDirection(target.transform);
			if(!helloHero)
			{
				GameObject healthBar = transform.FindChild("healthB").gameObject;
				if(healthBar != null)
				{
					healthBar.SetActive(true);
					healthBar.GetComponent<healthBar>().ActivateHealthBar();
				}
				helloHero = true;
				
				
				target.GetComponent<HeroInit>().UpdateListOfEnemies(enemyName); // store this unit in the array of enemies
			}
			
			if(!script.UnitIsDead())
			{
	        	animation.CrossFade("Run", 0.2f);
				animation["Run"].wrapMode = WrapMode.Loop;
			}
			return false;
		}
		else
		{
			em.Orientate(target.transform);
			
			// A new bite clip is picked only when alive and off cooldown; between picks the
			// looping clip continues.
			if(!script.UnitIsDead() && TimeDelay())
			{
				if(eMotor.enabled)
					eMotor.enabled = false;
				
				if(RandomBool())
		       	{
	           		animation.CrossFade("Bite-D");
					animation["Bite-D"].wrapMode = WrapMode.Loop;
					animation["Bite-D"].speed = 0.75f;
				}
		       	else
		       	{
		           	animation.CrossFade("Jump_Bite-D");
					animation["Jump_Bite-D"].wrapMode = WrapMode.Loop;
					animation["Jump_Bite-D"].speed = 0.75f;
				}
			}
			
			return true;
		}
	} // eof Canfight

	public void PlayAttack()
	{
		if(cameraAudio.soundEffectsON)
		{
			AudioClip a = cameraAudio.clips.Find(ac => ac.name == "Wolf attack 1");

			if (a == null)
			{
				a = (AudioClip)Resources.Load(ItemPrefabPaths.WOLF_ATTACK);
				cameraAudio.clips.Add(a);
			}
			audio.PlayOneShot(a); // attack
		}
	} // eof PlayAttack

	bool RandomBool()
	{
	    // rand is 1 to 99 and 49 values are even, so the result is true slightly under half the
	    // time.
	    int rand = Random.Range(1, 100);
	
		return (rand % 2 == 0);
	} // eof RandomBool
	
	public void StartFight()
	{
		// The view radius becomes the current distance plus one, so the next Canfight chases; at
		// distance 25 it becomes 26.
		rangeOfView = Vector3.Distance(transform.position, target.transform.position) + 1;
	} // eof StartFight
	
	public void DoDamage()
	{
		// A ChanceToHit of 60 hits on rolls 1 to 59, which is 59 of the 99 possible rolls.
		if(ChanceToHit > NumberForChanceToHit())
		{
			target.GetComponent<UnitStatHero>().DamageFromAttacker(script.GetAttack());
		}
	}
} // eof PigBigInit
