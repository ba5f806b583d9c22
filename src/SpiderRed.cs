/*
 * Controls a red spider enemy. After setup, Update calls Canfight each frame while stopUpdate is
 * false. Canfight compares the hero's distance with rangeOfView (15) and rangeOfAttack (17) to
 * idle, descend from a wall, chase, or start an attack on a 3-second cadence. Setup adds
 * CharLevelStats in Awake and, in Start, adds a UnitStat that receives the inherited Stats values.
 * When stopUpdate turns true, the dying sound plays once. Clips are found by name in the camera's
 * clip list and loaded from Resources into it when absent.
 */
using UnityEngine;
using System.Xml.Serialization;

public class SpiderRed : Stats {
	CameraAudio cameraAudio;
	bool onceAudioSound;
	/// <summary>
	/// Becomes true only when the run sound actually plays, so a muted game keeps retrying it while
	/// chasing.
	/// </summary>
	bool enteredRunSound;
	
	/// <summary>
	/// Inner radius: within 15 the spider engages the hero.
	/// </summary>
	private float rangeOfView =15f;
	bool helloHero;
	bool dead;
	
	public bool wallSpider;
	public GameObject target;
    float rangeOfAttack;
    float damageTimer;
    float delayTime;
    /// <summary>
    /// Minimum seconds between attack animation restarts.
    /// </summary>
    float timeDelayed=3f;
    public string Name;

    UnitStat script;
    enemyMotor eMotor;
    enemyActCtrl em;
	CharLevelStats charStats;
	public bool stopUpdate;
	/// <summary>
	/// Holds this GameObject and serves as the entry added to and removed from the hero's enemy
	/// list.
	/// </summary>
	GameObject enemyName;
    float distance;
	EnemyCollision enemyCollision;

    /*
        for the enemy chance to hit
    */
    int NumberForChanceToHit() {
        // Yields 1 to 99, because Unity's integer Random.Range excludes its maximum.
        return Random.Range(1, 100);
    }

	void Awake () {
        // Fixed at 15 + 2 = 17 here; later StartFight calls change rangeOfView only.
        rangeOfAttack = rangeOfView + 2f;
        
        eMotor = transform.GetComponent<enemyMotor>();
        charStats = gameObject.AddComponent<CharLevelStats>();
        charStats.SetCharStats();
        Load();
        // Without an inspector-assigned target, the hero is taken from HelpFunctions.
        if(!target) {
			target=HelpFunctions.ReturnHeroFromGSave();
		}
        
        if(!wallSpider) {
			animation["idle"].speed = 1f;
		    animation.CrossFade("idle");
		    animation["idle"].wrapMode = WrapMode.Loop;
		}
		else {
			animation["Zidni idle"].speed = 1f;
		    animation.CrossFade("Zidni idle");
		    animation["Zidni idle"].wrapMode = WrapMode.Loop;
		}
		// Cached for the sound-effect switch and the shared clip list used by every Play method.
		cameraAudio=Camera.main.GetComponent<CameraAudio>();
	}
        
    void Start() {
        em = transform.GetComponent<enemyActCtrl>();
        em.SetNoMovement();

        /* add unit stat component and set stats on it */
        gameObject.AddComponent<UnitStat>();
        script = transform.GetComponent<UnitStat>();
        // Uses the red spider's burst constant; the rest of UnitStat is copied from Stats just
        // after.
        script.SetBurstPoint(constants.SPIDERRED_BURST);
        LoadTOUnitStats();
        
        enemyName = this.gameObject;
		enemyCollision = transform.GetComponentInChildren<EnemyCollision>();
	}

    void LoadTOUnitStats() {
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

	void Update() {
		// Kept current so TimeDelay can tell whether the 3-second wait has passed.
		damageTimer=Time.time;
        if(!stopUpdate) {
			Canfight();
		}
		else if(!onceAudioSound) {
			onceAudioSound=true;
			if(cameraAudio.soundEffectsON) {
				AudioClip aclip = cameraAudio.clips.Find(ac=>ac.name=="Spider Dying");
				if(aclip == null) {
					aclip=(AudioClip)Resources.Load(ItemPrefabPaths.SPIDER_DYING);
					cameraAudio.clips.Add(aclip);
				}
				audio.PlayOneShot(aclip);
			}
		}
	}
    
    bool TimeDelay() {
        // Initially delayTime is 0, so the first call passes. A pass at time 5.0 blocks further
        // passes until after 8.0.
        if(damageTimer>delayTime) {
            delayTime=Time.time+timeDelayed;
            return true;
        }
        return false;
    }

    /*
        can start fight only if player captured
        return true if can fight and false if cannot fight
    */
    bool Canfight() {
        distance=Vector3.Distance(transform.position, target.transform.position);
		if(distance>rangeOfView) {
			// At a distance of 16 the spider idles; past 17 it disengages.
			if(distance>rangeOfAttack) {
				// Only an engaged spider has a health bar and hero-list entry to remove.
				if(helloHero) {
					transform.FindChild("healthB").gameObject.SetActive(false);
					target.GetComponent<HeroInit>().DeleteEnemyFromList(enemyName);
					eMotor.enabled=false;
				}
				helloHero=false;	
				return false;
			}
			if(!wallSpider) {
				animation["idle"].speed = 1f;
	            animation.CrossFade("idle");
	            animation["idle"].wrapMode = WrapMode.Loop;
			}
			else {
				animation["Zidni idle"].speed = 1f;
	            animation.CrossFade("Zidni idle");
	            animation["Zidni idle"].wrapMode = WrapMode.Loop;
			}
            
			return false;
		}
		// In range, a wall spider plays its descent and goes no further until PutSpiderToGround
		// sets wallSpider to false.
		if(wallSpider) {
			animation["SilazakSaZida-D"].speed=2f;
			animation.CrossFade("SilazakSaZida-D");
			animation["SilazakSaZida-D"].wrapMode=WrapMode.Once;
			return false;
		}
		// The motor is re-enabled every engaging frame because disengaging and attacking both
		// switch it off.
		if(!eMotor.enabled) {
			eMotor.enabled=true;
		}
        eMotor.canControl = true;
        eMotor.useFixedUpdate=true;
		
        // No contact means chase; contact leads to the attack block below.
        if(!enemyCollision.StopCharAndFight()) {
			em.Orientate(target.transform);
	        em.SetMovementDirection(target.transform);

			// The health bar and hero-list registration happen once per engagement, guarded by
			// helloHero.
			if(!helloHero) {
				GameObject hBar=transform.FindChild("healthB").gameObject;
				if(hBar!=null) {
					hBar.SetActive(true);
					hBar.GetComponent<healthBar>().ActivateHealthBar();
				}
				helloHero=true;
				target.GetComponent<HeroInit>().UpdateListOfEnemies(enemyName);
			}
			if(!script.UnitIsDead()) {
				animation["hod"].speed=1f;
				animation.CrossFade("hod");
				animation["hod"].wrapMode=WrapMode.Loop;
				
				if(!enteredRunSound) {
					PlayRun();
				}
			}
            return false;
        }
		em.Orientate(target.transform);
        // A dead unit never starts an attack; otherwise the motor stops and the attack loop
        // restarts when TimeDelay allows.
        if(!script.UnitIsDead()&&TimeDelay()) {
	        if(eMotor.enabled) {
	            eMotor.enabled=false;
	         }
			animation.CrossFade("Napad-D");
			animation["Napad-D"].wrapMode=WrapMode.Loop;
			animation["Napad-D"].speed=0.75f;
		}
		return true;
	}
	
    public void PlayRun() {
		if(cameraAudio.soundEffectsON) {
			enteredRunSound=true;
			AudioClip aClip = cameraAudio.clips.Find(ac=>ac.name=="Spider 1");
			if(aClip == null) {
				aClip=(AudioClip)Resources.Load(ItemPrefabPaths.SPIDER_RUN1);
				cameraAudio.clips.Add(aClip);
			}
			audio.PlayOneShot(aClip);
		}
	}
	
	public void PlayAttack() {
        if(cameraAudio.soundEffectsON) {
			AudioClip aclip = cameraAudio.clips.Find(ac=>ac.name=="Spider attack");
			if(aclip == null) {
				aclip=(AudioClip)Resources.Load(ItemPrefabPaths.SPIDER_ATTACK);
				cameraAudio.clips.Add(aclip);
			}
			audio.PlayOneShot(aclip);
		}
	}
	
	public void PutSpiderToGround() {
		wallSpider=false;
	}
	
    public void StartFight() {
        // With the hero 20 away, rangeOfView becomes 21 while rangeOfAttack remains 17, so the
        // idle band between them disappears.
        rangeOfView = Vector3.Distance(transform.position, target.transform.position) + 1;
	}
	
	public void DoDamage() {
		// The roll of 1 to 99 must fall below ChanceToHit; a value of 100 or more therefore always
		// hits.
		if(ChanceToHit > NumberForChanceToHit()) {
			target.GetComponent<UnitStatHero>().DamageFromAttacker(script.GetAttack());
		}
	}
}
