/*
 * Drives a boss black spider each frame from its distance to a hero target. The boss either idles,
 * disengages, drops from a wall, chases until its cached EnemyCollision reports contact, or starts
 * its attack animation at most once every timeDelayed seconds. Awake builds the stats, finds the
 * target and picks the floor or wall idle, and Start attaches a UnitStat, copies the inherited
 * stats into it and caches the collision component. Update runs the chase until stopUpdate is set,
 * then plays a dying sound once. Audio clips are cached by name in the camera's shared CameraAudio
 * list and loaded from Resources only when missing.
 */
using UnityEngine;

public class SpiderBlackBoss : Stats 
{
    private CameraAudio cameraAudio;
	
	private bool onceAudioSound;
	/// <summary>
	/// Keeps the running sound from being restarted on every chasing frame.
	/// </summary>
	private bool enteredRunSound;
	private bool helloHero;
	private bool dead;
	/// <summary>
	/// Picks the wall idle and the descent clip; PutSpiderToGround clears it.
	/// </summary>
	public bool wallSpider;
	public GameObject target;
	private float rangeOfView = 15;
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
	/// Integer Random.Range excludes 100, so the roll is 1 to 99; with ChanceToHit 75, DoDamage
	/// hits on 74 of them.
	/// </summary>
	private int NumberForChanceToHit() 
	{
		int damageTry = Random.Range (1,100);
		return damageTry;
	}
	
	void Awake()
	{
		// The default view of 15 gives 17, so the boss idles only from 15 up to 17 and disengages
		// beyond 17; StartFight does not recompute this.
		rangeOfAttack = rangeOfView + 2;
		eMotor = transform.GetComponent<enemyMotor>();
		
		charStats = gameObject.AddComponent<CharLevelStats>();
		charStats.SetCharStats();
		// Awake precedes Start, so what Load sets is in place when LoadTOUnitStats copies it.
		Load();
		
		if(!target)
		{
			target = HelpFunctions.ReturnHeroFromGSave();
		}
		
		if(!wallSpider)
		{
			animation["idle"].speed = 1;
			animation.CrossFade("idle");
			animation["idle"].wrapMode = WrapMode.Loop;
		}
		else
		{
			animation["Zidni idle"].speed = 1;
			animation.CrossFade("Zidni idle");
			animation["Zidni idle"].wrapMode = WrapMode.Loop;
		}
		
		cameraAudio = Camera.main.GetComponent<CameraAudio>();
	}
	
	void Start () 
	{
		em = transform.GetComponent<enemyActCtrl>();
		em.SetNoMovement();
		gameObject.AddComponent<UnitStat>();
		// script is set only once Start has run; Canfight and DoDamage use it.
		script = transform.GetComponent<UnitStat>();
		script.SetBurstPoint(constants.SPIDERBLACKBOSS_BURST);
		LoadTOUnitStats();
		
		// Serves as the key for adding to and removing from the hero's enemy list.
		enemyName = gameObject;
		
		// Cached once here, so Canfight depends on Start having run first.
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
		damageTimer = Time.time;
		if(!stopUpdate)
		{
			Canfight();
		}
		else
		{
			// The dying sound is played on the first stopped frame only.
			if(!onceAudioSound)
			{
				onceAudioSound = true;
				
	    		if (cameraAudio.soundEffectsON)
    			{
    				AudioClip ac = cameraAudio.clips.Find(delegate (AudioClip a) { return a.name == "Spider Dying"; } );
			
					if(ac == null)
					{
			    		ac = (AudioClip)Resources.Load(ItemPrefabPaths.SPIDER_DYING); 
						cameraAudio.clips.Add(ac);
					}
					
					audio.PlayOneShot(ac);
    			}
    		}
		}
	}
	
	/// <summary>
	/// Time.time is stored in damageTimer every frame; on true, delayTime moves 3 seconds ahead,
	/// e.g. from 7.0 to 10.0, so no attack restarts before then.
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
	
	private bool Canfight()
	{
		distance = Vector3.Distance(transform.position,target.transform.position);
		
        if (distance > rangeOfView)
        {
			if(distance > rangeOfAttack)
			{
				// Teardown only if the boss had engaged; helloHero is reset either way.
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
				if(!wallSpider)
				{
					animation["idle"].speed = 1;
					animation.CrossFade("idle");
					animation["idle"].wrapMode = WrapMode.Loop;
				}
				else
				{
					animation["Zidni idle"].speed = 1;
					animation.CrossFade("Zidni idle");
					animation["Zidni idle"].wrapMode = WrapMode.Loop;
				}
			}
			
            return false;
        }
		
		// While on the wall the boss just plays the descent clip once at double speed and returns
		// before moving; this repeats every frame until PutSpiderToGround clears wallSpider.
		if(wallSpider)
		{
			animation["SilazakSaZida-D"].speed = 2;
            animation.CrossFade("SilazakSaZida-D");
            animation["SilazakSaZida-D"].wrapMode = WrapMode.Once;
			return false;
		}
		
        // Reached only inside view and off the wall; the motor is re-enabled here and disabled
        // when an attack starts.
        if (!eMotor.enabled)
        {
            eMotor.enabled = true;
        }

        eMotor.canControl = true;
        eMotor.useFixedUpdate = true;
		
		// No contact yet, so the boss turns and walks toward the target.
		if(!enemyCollision.StopCharAndFight())
		{
			em.Orientate(target.transform);
			em.SetMovementDirection(target.transform);
			// The first chasing frame shows the health bar and registers the boss with the hero.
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
	            animation["hod"].speed = 1;
	            animation.CrossFade("hod");
	            animation["hod"].wrapMode = WrapMode.Loop;
				// enteredRunSound is set only when sound effects are on; with them off this runs
				// each chasing frame to no effect, and since nothing here clears it, the run sound
				// plays once.
				if(!enteredRunSound)
				{
					PlayRun();
				}
	        }
			
			return false;
		}		
		
		em.Orientate(target.transform);

		// The attack clip restarts, and the motor stops, only when the boss is alive and the delay
		// has passed.
		if (!script.UnitIsDead() && TimeDelay())
        {
            if (eMotor.enabled)
            {
                eMotor.enabled = false;
            }

            animation.CrossFade("Napad-D");
            animation["Napad-D"].wrapMode = WrapMode.Loop;
            animation["Napad-D"].speed = .75f;
        }

        return true;
    }
	
	public void PlayRun()
	{
		if (cameraAudio.soundEffectsON)
    	{	
			enteredRunSound = true;			
    		AudioClip ac = cameraAudio.clips.Find(delegate (AudioClip a) { return a.name == "Spider 2"; } );
			
			if(ac == null)
			{
		    	ac = (AudioClip)Resources.Load(ItemPrefabPaths.SPIDER_RUN2); 
				cameraAudio.clips.Add(ac);
			}
			
			audio.PlayOneShot(ac);
    	}
	}
	
	/// <summary>
	/// Looks up the clip by name, loading and caching it on first use.
	/// </summary>
	public void PlayAttack()
	{
		if (cameraAudio.soundEffectsON)
    	{
    		AudioClip ac = cameraAudio.clips.Find(delegate (AudioClip a) { return a.name == "Spider attack"; } );
			
			if(ac == null)
			{
		    	ac = (AudioClip)Resources.Load(ItemPrefabPaths.SPIDER_ATTACK); 
				cameraAudio.clips.Add(ac);
			}
			
			audio.PlayOneShot(ac);
    	}
	}
	
	public void PutSpiderToGround()
	{
		wallSpider = false;
	}
	
	public void StartFight()
	{
		// Extends the view to one unit beyond the current distance so the boss engages at once; at
		// 25 units rangeOfView becomes 26.
		rangeOfView = Vector3.Distance(transform.position, target.transform.position) + 1;
	}
	
	public void DoDamage()
	{
		// The hit roll uses the inherited ChanceToHit, and the damage comes from the UnitStat
		// copy's attack.
		if(ChanceToHit > NumberForChanceToHit())
		{
			target.GetComponent<UnitStatHero>().DamageFromAttacker(script.GetAttack());
		}
	}
}
