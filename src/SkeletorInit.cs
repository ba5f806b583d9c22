/*
 * Drives a skeleton enemy each frame from its distance to a hero target. When the target is out of
 * range it idles or disengages, and when it is in range it chases until EnemyCollision reports
 * contact, then plays a randomly chosen attack animation at most once every timeDelayed seconds.
 * Awake builds the stats and finds the target and camera audio, Start attaches a UnitStat and
 * copies the inherited stats into it, and Update runs the chase logic until stopUpdate is set.
 * After that it plays a dying sound once. Clips are cached by name in the camera's shared
 * CameraAudio list and loaded from Resources only when missing.
 */
using UnityEngine;

public class SkeletorInit : Stats 
{
    private CameraAudio cameraAudio;
	
	private bool onceAudioSound;
	private bool helloHero;
	private bool dead;
	public GameObject target;
	private float rangeOfView = 10;
	private float rangeOfAttack;
	private float damageTimer;
	private float delayTime;
	private float timeDelayed = 3;
	public string Name;
	
	private UnitStat script;
	private enemyMotor eMotor;
	private enemyActCtrl em;
	private CharLevelStats charStats;

	public bool stopUpdate;

	private GameObject enemyName;
	private float distance;
	private EnemyCollision enemyCollision;
	
	/// <summary>
	/// Random.Range with int bounds excludes the upper bound, so the roll is 1 to 99; DoDamage hits
	/// when ChanceToHit exceeds it, e.g. ChanceToHit 60 hits on 59 of the 99 rolls.
	/// </summary>
	private int NumberForChanceToHit() 
	{
		int damageTry = Random.Range (1,100);
		return damageTry;
	}
	
	void Awake()
	{
		// With the default view of 10 this gives 15: distances above 10 up to 15 only idle, and
		// beyond 15 the skeleton disengages. StartFight changes rangeOfView later but does not
		// recompute this.
		rangeOfAttack = rangeOfView + 5;
		eMotor = transform.GetComponent<enemyMotor>();
		
		charStats = gameObject.AddComponent<CharLevelStats>();
		charStats.SetCharStats();
		// Awake runs before Start, so whatever Load sets is in place when LoadTOUnitStats copies
		// it.
		Load();
		
		if(!target)
		{
			target = HelpFunctions.ReturnHeroFromGSave();
			// Only when no target was assigned beforehand is the idle clip set to play in reverse
			// (speed -1) and looped.
			animation["Skeleton footman Idle"].speed = -1;
			animation.CrossFade("Skeleton footman Idle");
			animation["Skeleton footman Idle"].wrapMode = WrapMode.Loop;
		}
		
		cameraAudio = Camera.main.GetComponent<CameraAudio>();
	}
	
	void Start () 
	{
		em = transform.GetComponent<enemyActCtrl>();
		em.SetNoMovement();
		gameObject.AddComponent<UnitStat>();
		// UnitStat is added and then looked up, so script exists only once Start has run; Canfight
		// and DoDamage depend on it.
		script = transform.GetComponent<UnitStat>();
		script.SetBurstPoint(constants.SKELETON_BURST);
		LoadTOUnitStats();
		
		// The GameObject itself is the key used to add and remove this enemy in the hero's enemy
		// list.
		enemyName = gameObject;
		
		enemyCollision = transform.GetComponentInChildren<EnemyCollision>();
	}
    
    private void LoadTOUnitStats()
    {
	    script.Strength = this.Strength;
		script.Dexterity = this.Dexterity;
		script.Vitality = this.Vitality;
		script.AstralEnergy = this.AstralEnergy;
		script.Attack = this.Attack;
		script.ChanceToHit = this.ChanceToHit;
		script.VitalityPoints = this.VitalityPoints;
		script.AstralPoints = this.AstralPoints;
		script.ArmorRating = this.ArmorRating;
    }
	
	void Update () 
	{
		// Refreshed every frame so TimeDelay compares against the current time.
		damageTimer = Time.time;
		if(!stopUpdate)
		{
			Canfight();
		}
		else
		{
			// onceAudioSound limits the dying sound to a single play however many frames
			// stopUpdate stays set.
			if(!onceAudioSound)
			{
				onceAudioSound = true;
				
	    		if (cameraAudio.soundEffectsON)
    			{
    				AudioClip ac = cameraAudio.clips.Find(delegate (AudioClip a) { return a.name == "SkeletorDying"; } );
			
					// Loaded and added to the shared list only on first need; later lookups find
					// it by name.
					if(ac == null)
					{
			    		ac = (AudioClip)Resources.Load(ItemPrefabPaths.SKELETOR_DYING); 
						cameraAudio.clips.Add(ac);
					}
					
					audio.PlayOneShot(ac);
    			}
    		}
		}
	}
	
	/// <summary>
	/// Returns true at most once per timeDelayed (3) seconds: at time 5.0 with delayTime 0 it
	/// returns true and moves delayTime to 8.0, so calls before 8.0 return false.
	/// </summary>
	private bool TimeDelay()
	{
		if(damageTimer > delayTime)
		{
			delayTime = Time.time + timeDelayed;
			return true;
		}
		
		return false;
	}
	
	private bool RandomBool()
	{
		// 49 of the 99 possible rolls are even, so true comes up slightly less than half the time.
		return (Random.Range(1, 100) % 2) == 0;
	}
	
	private bool Canfight()
	{
		distance = Vector3.Distance(transform.position,target.transform.position);
		
        if (distance > rangeOfView)
        {
			if(distance > rangeOfAttack)
			{
				// helloHero makes the health bar hide and the hero list removal happen once per
				// engagement.
				if(helloHero)
				{
	         		transform.FindChild("healthB").gameObject.SetActive(false);
					
	         		target.GetComponent<HeroInit>().DeleteEnemyFromList(enemyName);
	         		
	         		eMotor.enabled = false;
				}
				
             	helloHero = false;
			}
			else
			{
				animation.CrossFade("Skeleton footman Idle");
                animation["Skeleton footman Idle"].wrapMode = WrapMode.Loop;
			}
			
            return false;
        }

        // Reached only inside view; the motor is switched back on here and switched off again when
        // an attack starts.
        if (!eMotor.enabled)
        {
            eMotor.enabled = true;
        }

        eMotor.canControl = true;
        eMotor.useFixedUpdate = true;
		
		// Until contact, the skeleton faces and moves toward the target, and on the first such
		// frame it shows its health bar and registers with the hero.
		if(!enemyCollision.StopCharAndFight())
		{
			
			em.Orientate(target.transform);
			em.SetMovementDirection(target.transform);
			if (!helloHero)
			{
				GameObject hb = transform.FindChild("healthB").gameObject;
				
				if(hb != null)
				{
				 	hb.SetActive(true);
					hb.GetComponent<healthBar>().ActivateHealthBar();
				}
				
	            helloHero = true;
	            target.GetComponent<HeroInit>().UpdateListOfEnemies(enemyName);
	        }
			
			if (!script.UnitIsDead())
	        {
	            animation.CrossFade("Skeleton footman run", 0.2f);
	            animation["Skeleton footman run"].wrapMode = WrapMode.Loop;
	        }
			
			return false;
		}		
		
		em.Orientate(target.transform);
		
		// The motor is switched off so the skeleton stands still while the attack clip plays.
		if (!script.UnitIsDead() && TimeDelay())
        {
            if (eMotor.enabled)
            {
                eMotor.enabled = false;
            }

            if(RandomBool()) 
			{
				animation.CrossFade("Skeleton footman napad 1-D");
            	animation["Skeleton footman napad 1-D"].wrapMode = WrapMode.Loop;
            	animation["Skeleton footman napad 1-D"].speed = 0.75f;
			}
			else
			{
				animation.CrossFade("Skeleton footman napad 2-D");
            	animation["Skeleton footman napad 2-D"].wrapMode = WrapMode.Loop;
            	animation["Skeleton footman napad 2-D"].speed = 0.75f;
			}
        }

        // The returned flag is true only in contact, and Update ignores it.
        return true;
    }
	
	/// <summary>
	/// PlayAttack1 and PlayAttack2 differ only in the clip name and Resources path.
	/// </summary>
	public void PlayAttack1()
	{
		if (cameraAudio.soundEffectsON)
    	{
    		AudioClip ac = cameraAudio.clips.Find(delegate (AudioClip a) { return a.name == "Axe2"; } );
			
			if(ac == null)
			{
		    	ac = (AudioClip)Resources.Load(ItemPrefabPaths.SKELETOR_ATTACK1); 
				cameraAudio.clips.Add(ac);
			}
			
			audio.PlayOneShot(ac);
    	}
	}
	
	public void PlayAttack2()
	{
		if (cameraAudio.soundEffectsON)
    	{
    		AudioClip ac = cameraAudio.clips.Find(delegate (AudioClip a) { return a.name == "Axe1"; } );
			
			if(ac == null)
			{
		    	ac = (AudioClip)Resources.Load(ItemPrefabPaths.SKELETOR_ATTACK2); 
				cameraAudio.clips.Add(ac);
			}
			
			audio.PlayOneShot(ac);
    	}
	}
	
	public void StartFight()
	{
		// Puts the view range just past the current distance so the next Canfight treats the
		// target as in view; at 20 units rangeOfView becomes 21.
		rangeOfView = Vector3.Distance(transform.position, target.transform.position) + 1;
	}
	
	public void DoDamage()
	{
		// Uses the inherited ChanceToHit but takes the attack value from the UnitStat copy.
		if(ChanceToHit > NumberForChanceToHit())
		{
			target.GetComponent<UnitStatHero>().DamageFromAttacker(script.GetAttack());
		}
	}
}
